/*
 * Carries one notice, the payload GetLatestNotice unwraps; it keeps separate created and published
 * timestamps alongside the owning app's id.
 */
namespace BrileRen.UAP.Common.Models.Dto
{
    using System;

    public class DtoNoticeItem
    {
        public string NoticeId { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }

        public DateTime CreatedTime { get; set; }
        public bool IsMarketplaceDetailTask { get; set; }

        public string AppId { get; set; }
        public DateTime PublishedTime { get; set; }
    }

 

}
