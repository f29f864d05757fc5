/*
 * Carries one app entry, the element type of the list that AppConfigService.GetAppList unwraps
 * from its JSON response.
 */
namespace BrileRen.UAP.Common.Models.Dto
{
    public class DtoAppItem
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string IconUrl { get; set; }
        public string PageUrl { get; set; }
        public int SortOrder { get; set; }
    }


}
