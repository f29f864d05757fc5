/*
 * Holds one article's detail as bindable properties on an MVVMSidekick BindableBase, so a XAML
 * view can bind to it and pick up values that are replaced. Every public property except TagColor
 * reads and writes through a ValueContainer. That container is found by a static locator delegate,
 * declared with the instance Property<T> slot and the default-value factory in the MODEL region at
 * the end. No plain backing field holds a value, and setting a property goes through the
 * container's SetValueAndTryNotify. Defaults come from the factories: null or false for most
 * members, fresh empty lists for LabelList and RelatedNews, and DateTime.MinValue for the two time
 * properties.
 */
using System;
using MVVMSidekick.ViewModels;
using Newtonsoft.Json;
using System.Collections.Generic;
using BrileRen.UAP.Toutiao.Utilities;
using BrileRen.UAP.Common;
using BrileRen.UAP.Toutiao.Models.Dto;
using System.Runtime.Serialization;

namespace BrileRen.UAP.Toutiao.Models
{

    /// <summary>
    /// The class passes itself as the type argument, so the locator lambdas in the MODEL region
    /// receive a model typed as ArticleDetailItem. That is why they can reach the protected _X slot
    /// fields directly.
    /// </summary>
    public class ArticleDetailItem : BindableBase<ArticleDetailItem>
    {

        #region Property BuryCount

        /// <summary>
        /// Counts here are strings and are returned exactly as assigned, so sorting or arithmetic
        /// on them needs parsing first. The default is null, not "0", so a view must also handle a
        /// missing value.
        /// </summary>
        public string BuryCount
        {
            get
            {
                // The getter passes this instance to the static locator and reads Value from the
                // container it returns. Every property in this class reads its value the same way.
                return _BuryCountLocator(this).Value;
            }
            set
            {
                // Writing through SetValueAndTryNotify is the step that lets bound views see the
                // new value. Every setter in this class takes this path, so a new property added
                // here should do the same.
                _BuryCountLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property UserBury

        /// <summary>
        /// A plain string with a null default; nothing converts it to a bool, so consumers
        /// interpret the text themselves.
        /// </summary>
        public string UserBury
        {
            get
            {
                return _UserBuryLocator(this).Value;
            }
            set
            {
                _UserBuryLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property BanComment

        /// <summary>
        /// Also a string rather than a bool, so a view that needs a yes/no flag must interpret the
        /// text and treat the null default as a case of its own.
        /// </summary>
        public string BanComment
        {
            get
            {
                return _BanCommentLocator(this).Value;
            }
            set
            {
                _BanCommentLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property RepinCount

        /// <summary>
        /// Default null like the other count strings; nothing here keeps it in step with DiggCount,
        /// BuryCount or CommentCount.
        /// </summary>
        public string RepinCount
        {
            get
            {
                return _RepinCountLocator(this).Value;
            }
            set
            {
                _RepinCountLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property Url

        /// <summary>
        /// Url, DisplayUrl, ShareUrl and ArticleUrl are four independent strings; none is derived
        /// from another, so each one has to be assigned separately.
        /// </summary>
        public string Url
        {
            get
            {
                return _UrlLocator(this).Value;
            }
            set
            {
                _UrlLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property DisplayUrl

        /// <summary>
        /// Holds whatever text it is given; no check is made that it parses as a URI, and it starts
        /// as null.
        /// </summary>
        public string DisplayUrl
        {
            get
            {
                return _DisplayUrlLocator(this).Value;
            }
            set
            {
                _DisplayUrlLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property DiggCount

        /// <summary>
        /// String count with a null default, read and written through its own container like
        /// BuryCount.
        /// </summary>
        public string DiggCount
        {
            get
            {
                return _DiggCountLocator(this).Value;
            }
            set
            {
                _DiggCountLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property ShareUrl

        /// <summary>
        /// Independent of Url and ArticleUrl; setting one of them leaves this value unchanged.
        /// </summary>
        public string ShareUrl
        {
            get
            {
                return _ShareUrlLocator(this).Value;
            }
            set
            {
                _ShareUrlLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property Source

        /// <summary>
        /// Default null; no fallback text is supplied here when the value is missing.
        /// </summary>
        public string Source
        {
            get
            {
                return _SourceLocator(this).Value;
            }
            set
            {
                _SourceLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property CommentCount

        /// <summary>
        /// Kept as text like the other counts, so "12" and "3" compare as strings unless parsed
        /// first.
        /// </summary>
        public string CommentCount
        {
            get
            {
                return _CommentCountLocator(this).Value;
            }
            set
            {
                _CommentCountLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property LabelList

        /// <summary>
        /// Starts as a new empty List&lt;LabelItem&gt; for each instance, so reading it before any
        /// assignment gives an empty list, not null. Adding items in place raises no notification,
        /// because List&lt;T&gt; has no change events; only assigning a new list goes through the
        /// container.
        /// </summary>
        public List<LabelItem> LabelList
        {
            get
            {
                return _LabelListLocator(this).Value;
            }
            set
            {
                _LabelListLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property RelatedNews

        /// <summary>
        /// Also defaults to a fresh empty list. Its element type is DtoArticleListItem from the Dto
        /// namespace, which the MODEL region spells as Dto.DtoArticleListItem; both names resolve
        /// to the same type.
        /// </summary>
        public List<DtoArticleListItem> RelatedNews
        {
            get
            {
                return _RelatedNewsLocator(this).Value;
            }
            set
            {
                _RelatedNewsLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property Context

        /// <summary>
        /// Context and Content are separate containers; assigning one leaves the other as it was.
        /// </summary>
        public string Context
        {
            get
            {
                return _ContextLocator(this).Value;
            }
            set
            {
                _ContextLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property UserDigg

        /// <summary>
        /// String with a null default; nothing here ties it to DiggCount, so changing it does not
        /// adjust that count.
        /// </summary>
        public string UserDigg
        {
            get
            {
                return _UserDiggLocator(this).Value;
            }
            set
            {
                _UserDiggLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property GroupId

        /// <summary>
        /// Kept as a string rather than a number, so an identifier is carried through exactly as
        /// assigned, with no range or format check.
        /// </summary>
        public string GroupId
        {
            get
            {
                return _GroupIdLocator(this).Value;
            }
            set
            {
                _GroupIdLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property Delete

        /// <summary>
        /// Used as it stands: a string with a null default, with no behaviour in this class
        /// attached to its value.
        /// </summary>
        public string Delete
        {
            get
            {
                return _DeleteLocator(this).Value;
            }
            set
            {
                _DeleteLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property Abstract

        /// <summary>
        /// Independent of Content and Title; it is not filled from either when left null.
        /// </summary>
        public string Abstract
        {
            get
            {
                return _AbstractLocator(this).Value;
            }
            set
            {
                _AbstractLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property ImageList

        /// <summary>
        /// Unlike LabelList, this starts as null, because its factory returns
        /// default(List&lt;ImageItem&gt;). Code that enumerates it must check for null until a list
        /// has been assigned.
        /// </summary>
        public List<ImageItem> ImageList
        {
            get
            {
                return _ImageListLocator(this).Value;
            }
            set
            {
                _ImageListLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property HasVideo

        /// <summary>
        /// A real bool defaulting to false. HasM3u8Video and HasMp4Video are strings kept in their
        /// own containers, and nothing here links them to this value.
        /// </summary>
        public bool HasVideo
        {
            get
            {
                return _HasVideoLocator(this).Value;
            }
            set
            {
                _HasVideoLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property ArticleType

        /// <summary>
        /// String with a null default; ArticleSubType is stored separately and is not derived from
        /// this value.
        /// </summary>
        public string ArticleType
        {
            get
            {
                return _ArticleTypeLocator(this).Value;
            }
            set
            {
                _ArticleTypeLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property Tag

        /// <summary>
        /// Independent of TagId and of TagColor; the brush from TagColor never depends on this
        /// text.
        /// </summary>
        public string Tag
        {
            get
            {
                return _TagLocator(this).Value;
            }
            set
            {
                _TagLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property HasM3u8Video

        /// <summary>
        /// Despite its name this is a string, not a bool, so a check such as == "true" depends on
        /// the exact text assigned.
        /// </summary>
        public string HasM3u8Video
        {
            get
            {
                return _HasM3u8VideoLocator(this).Value;
            }
            set
            {
                _HasM3u8VideoLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property HasMp4Video

        /// <summary>
        /// Same string form as HasM3u8Video; the two are not combined into HasVideo anywhere in
        /// this class.
        /// </summary>
        public string HasMp4Video
        {
            get
            {
                return _HasMp4VideoLocator(this).Value;
            }
            set
            {
                _HasMp4VideoLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property ArticleSubType

        /// <summary>
        /// Stored separately from ArticleType and starts as null.
        /// </summary>
        public string ArticleSubType
        {
            get
            {
                return _ArticleSubTypeLocator(this).Value;
            }
            set
            {
                _ArticleSubTypeLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property Title

        /// <summary>
        /// Title and DisplayTitle are independent, so a view showing DisplayTitle gets null unless
        /// that property is set on its own.
        /// </summary>
        public string Title
        {
            get
            {
                return _TitleLocator(this).Value;
            }
            set
            {
                _TitleLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property ThumbImage

        /// <summary>
        /// A list of images like ImageList, and also null by default rather than empty.
        /// </summary>
        public List<ImageItem> ThumbImage
        {
            get
            {
                return _ThumbImageLocator(this).Value;
            }
            set
            {
                _ThumbImageLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property Content

        /// <summary>
        /// Default null; this class does not load or transform the text, it only stores what is
        /// assigned.
        /// </summary>
        public string Content
        {
            get
            {
                return _ContentLocator(this).Value;
            }
            set
            {
                _ContentLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property ArticleUrl

        /// <summary>
        /// One of four unrelated URL strings; assigning Url does not fill this one.
        /// </summary>
        public string ArticleUrl
        {
            get
            {
                return _ArticleUrlLocator(this).Value;
            }
            set
            {
                _ArticleUrlLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property PublishTime

        /// <summary>
        /// DateTime is a value type, so this is never null. When unset it holds DateTime.MinValue,
        /// the only way to tell "not assigned" from a real time is to compare with that value.
        /// </summary>
        public DateTime PublishTime
        {
            get
            {
                return _PublishTimeLocator(this).Value;
            }
            set
            {
                _PublishTimeLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property GroupFlags

        /// <summary>
        /// A string, not a parsed flags enum, so any bit tests must be done by the consumer after
        /// parsing.
        /// </summary>
        public string GroupFlags
        {
            get
            {
                return _GroupFlagsLocator(this).Value;
            }
            set
            {
                _GroupFlagsLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property DisplayTitle

        /// <summary>
        /// Independent of Title and starts as null.
        /// </summary>
        public string DisplayTitle
        {
            get
            {
                return _DisplayTitleLocator(this).Value;
            }
            set
            {
                _DisplayTitleLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property TagId

        /// <summary>
        /// String with a null default, unrelated to the Tag text and to TagColor.
        /// </summary>
        public string TagId
        {
            get
            {
                return _TagIdLocator(this).Value;
            }
            set
            {
                _TagIdLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property ImageDetail

        /// <summary>
        /// Third image list in the class; like ImageList and ThumbImage it defaults to null, not to
        /// an empty list.
        /// </summary>
        public List<ImageItem> ImageDetail
        {
            get
            {
                return _ImageDetailLocator(this).Value;
            }
            set
            {
                _ImageDetailLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property BehotTime

        /// <summary>
        /// DateTime with a DateTime.MinValue default, handled the same way as PublishTime and never
        /// derived from it.
        /// </summary>
        public DateTime BehotTime
        {
            get
            {
                return _BehotTimeLocator(this).Value;
            }
            set
            {
                _BehotTimeLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property PreloadWeb

        /// <summary>
        /// String with a null default; nothing in this class reads it to drive any behaviour.
        /// </summary>
        public string PreloadWeb
        {
            get
            {
                return _PreloadWebLocator(this).Value;
            }
            set
            {
                _PreloadWebLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property HasImage

        /// <summary>
        /// Defaults to false and is not computed from ImageList, ThumbImage or MiddleImage, so it
        /// can disagree with them unless set consistently.
        /// </summary>
        public bool HasImage
        {
            get
            {
                return _HasImageLocator(this).Value;
            }
            set
            {
                _HasImageLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion
        #region Property MiddleImage

        /// <summary>
        /// A single ImageItem, not a list; its default is null, so a template binding to its
        /// members gets nothing until it is assigned.
        /// </summary>
        public ImageItem MiddleImage
        {
            get
            {
                return _MiddleImageLocator(this).Value;
            }
            set
            {
                _MiddleImageLocator(this).SetValueAndTryNotify(value);
            }
        }

        #endregion


        /// <summary>
        /// IgnoreDataMember leaves this property out of data-contract serialization. That fits a
        /// getter-only value with no container and nothing to restore.
        /// </summary>
        [IgnoreDataMember]
        public Windows.UI.Xaml.Media.SolidColorBrush TagColor
        {
            get
            {
                // The brush is not stored: each read calls the ThemeHelper instance from
                // SingletonProvider again. Nothing in this class raises a change for TagColor, so
                // a bound view keeps whichever brush it read until it reads the property again.
                return SingletonProvider<ThemeHelper>.Instance.GetRandomBrush();
            }
        }


        #region MODEL 
        /// <summary>
        /// Per-instance slot whose LocatorFunc points at the static locator on the next line.
        /// Static fields are initialized before any instance exists, so _BuryCountLocator is
        /// already assigned when this instance initializer runs.
        /// </summary>
        protected Property<string> _BuryCount = new Property<string>() { LocatorFunc = _BuryCountLocator };
        /// <summary>
        /// RegisterContainerLocator registers the name "BuryCount" with a lambda. For a given
        /// model, that lambda calls Initialize with the instance slot, the locator field by ref and
        /// the default factory. The string must match the public property name, because it is the
        /// name this container is registered and initialized under.
        /// </summary>
        static Func<BindableBase, ValueContainer<string>> _BuryCountLocator = RegisterContainerLocator<string>("BuryCount", model => model.Initialize("BuryCount", ref model._BuryCount, ref _BuryCountLocator, _BuryCountDefaultValueFactory));
        /// <summary>
        /// The factory is read inside the lambda, not when the locator is assigned. The lambda
        /// needs a model instance, so it runs only after all static initializers have finished, and
        /// declaring the factory on the following line is fine.
        /// </summary>
        static Func<string> _BuryCountDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Same slot, locator and factory triple as BuryCount. Renaming the property means renaming
        /// all three fields and both "UserBury" literals together.
        /// </summary>
        protected Property<string> _UserBury = new Property<string>() { LocatorFunc = _UserBuryLocator };
        static Func<BindableBase, ValueContainer<string>> _UserBuryLocator = RegisterContainerLocator<string>("UserBury", model => model.Initialize("UserBury", ref model._UserBury, ref _UserBuryLocator, _UserBuryDefaultValueFactory));
        static Func<string> _UserBuryDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Triple for BanComment; the factory yields null, so the property reads null until set.
        /// </summary>
        protected Property<string> _BanComment = new Property<string>() { LocatorFunc = _BanCommentLocator };
        static Func<BindableBase, ValueContainer<string>> _BanCommentLocator = RegisterContainerLocator<string>("BanComment", model => model.Initialize("BanComment", ref model._BanComment, ref _BanCommentLocator, _BanCommentDefaultValueFactory));
        static Func<string> _BanCommentDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Triple for RepinCount with a null default, matching the other count strings.
        /// </summary>
        protected Property<string> _RepinCount = new Property<string>() { LocatorFunc = _RepinCountLocator };
        static Func<BindableBase, ValueContainer<string>> _RepinCountLocator = RegisterContainerLocator<string>("RepinCount", model => model.Initialize("RepinCount", ref model._RepinCount, ref _RepinCountLocator, _RepinCountDefaultValueFactory));
        static Func<string> _RepinCountDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Triple for Url; the literal "Url" appears twice in the locator and must stay equal to
        /// the property name.
        /// </summary>
        protected Property<string> _Url = new Property<string>() { LocatorFunc = _UrlLocator };
        static Func<BindableBase, ValueContainer<string>> _UrlLocator = RegisterContainerLocator<string>("Url", model => model.Initialize("Url", ref model._Url, ref _UrlLocator, _UrlDefaultValueFactory));
        static Func<string> _UrlDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Triple for DisplayUrl with a null default.
        /// </summary>
        protected Property<string> _DisplayUrl = new Property<string>() { LocatorFunc = _DisplayUrlLocator };
        static Func<BindableBase, ValueContainer<string>> _DisplayUrlLocator = RegisterContainerLocator<string>("DisplayUrl", model => model.Initialize("DisplayUrl", ref model._DisplayUrl, ref _DisplayUrlLocator, _DisplayUrlDefaultValueFactory));
        static Func<string> _DisplayUrlDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Triple for DiggCount; like every string factory here, it returns default(string), which
        /// is null.
        /// </summary>
        protected Property<string> _DiggCount = new Property<string>() { LocatorFunc = _DiggCountLocator };
        static Func<BindableBase, ValueContainer<string>> _DiggCountLocator = RegisterContainerLocator<string>("DiggCount", model => model.Initialize("DiggCount", ref model._DiggCount, ref _DiggCountLocator, _DiggCountDefaultValueFactory));
        static Func<string> _DiggCountDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Triple for ShareUrl with a null default.
        /// </summary>
        protected Property<string> _ShareUrl = new Property<string>() { LocatorFunc = _ShareUrlLocator };
        static Func<BindableBase, ValueContainer<string>> _ShareUrlLocator = RegisterContainerLocator<string>("ShareUrl", model => model.Initialize("ShareUrl", ref model._ShareUrl, ref _ShareUrlLocator, _ShareUrlDefaultValueFactory));
        static Func<string> _ShareUrlDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Triple for Source with a null default.
        /// </summary>
        protected Property<string> _Source = new Property<string>() { LocatorFunc = _SourceLocator };
        static Func<BindableBase, ValueContainer<string>> _SourceLocator = RegisterContainerLocator<string>("Source", model => model.Initialize("Source", ref model._Source, ref _SourceLocator, _SourceDefaultValueFactory));
        static Func<string> _SourceDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Triple for CommentCount with a null default.
        /// </summary>
        protected Property<string> _CommentCount = new Property<string>() { LocatorFunc = _CommentCountLocator };
        static Func<BindableBase, ValueContainer<string>> _CommentCountLocator = RegisterContainerLocator<string>("CommentCount", model => model.Initialize("CommentCount", ref model._CommentCount, ref _CommentCountLocator, _CommentCountDefaultValueFactory));
        static Func<string> _CommentCountDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Slot typed as Property&lt;List&lt;LabelItem&gt;&gt;, so the container, locator and
        /// factory must all use that same list type.
        /// </summary>
        protected Property<List<LabelItem>> _LabelList = new Property<List<LabelItem>>() { LocatorFunc = _LabelListLocator };
        static Func<BindableBase, ValueContainer<List<LabelItem>>> _LabelListLocator = RegisterContainerLocator<List<LabelItem>>("LabelList", model => model.Initialize("LabelList", ref model._LabelList, ref _LabelListLocator, _LabelListDefaultValueFactory));
        /// <summary>
        /// The factory builds a new list on each call, so instances never receive one shared list
        /// from it.
        /// </summary>
        static Func<List<LabelItem>> _LabelListDefaultValueFactory =
                () => new List<LabelItem>();
        /// <summary>
        /// Dto.DtoArticleListItem resolves through the enclosing Models namespace to the type the
        /// public property names through its using directive.
        /// </summary>
        protected Property<List<Dto.DtoArticleListItem>> _RelatedNews = new Property<List<Dto.DtoArticleListItem>>() { LocatorFunc = _RelatedNewsLocator };
        static Func<BindableBase, ValueContainer<List<Dto.DtoArticleListItem>>> _RelatedNewsLocator = RegisterContainerLocator<List<Dto.DtoArticleListItem>>("RelatedNews", model => model.Initialize("RelatedNews", ref model._RelatedNews, ref _RelatedNewsLocator, _RelatedNewsDefaultValueFactory));
        /// <summary>
        /// Like LabelList, this factory returns a fresh empty list on every call, not null.
        /// </summary>
        static Func<List<Dto.DtoArticleListItem>> _RelatedNewsDefaultValueFactory =
                () => new List<Dto.DtoArticleListItem>();
        /// <summary>
        /// Triple for Context with a null default.
        /// </summary>
        protected Property<string> _Context = new Property<string>() { LocatorFunc = _ContextLocator };
        static Func<BindableBase, ValueContainer<string>> _ContextLocator = RegisterContainerLocator<string>("Context", model => model.Initialize("Context", ref model._Context, ref _ContextLocator, _ContextDefaultValueFactory));
        static Func<string> _ContextDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Triple for UserDigg with a null default.
        /// </summary>
        protected Property<string> _UserDigg = new Property<string>() { LocatorFunc = _UserDiggLocator };
        static Func<BindableBase, ValueContainer<string>> _UserDiggLocator = RegisterContainerLocator<string>("UserDigg", model => model.Initialize("UserDigg", ref model._UserDigg, ref _UserDiggLocator, _UserDiggDefaultValueFactory));
        static Func<string> _UserDiggDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Triple for GroupId with a null default.
        /// </summary>
        protected Property<string> _GroupId = new Property<string>() { LocatorFunc = _GroupIdLocator };
        static Func<BindableBase, ValueContainer<string>> _GroupIdLocator = RegisterContainerLocator<string>("GroupId", model => model.Initialize("GroupId", ref model._GroupId, ref _GroupIdLocator, _GroupIdDefaultValueFactory));
        static Func<string> _GroupIdDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Triple for Delete with a null default.
        /// </summary>
        protected Property<string> _Delete = new Property<string>() { LocatorFunc = _DeleteLocator };
        static Func<BindableBase, ValueContainer<string>> _DeleteLocator = RegisterContainerLocator<string>("Delete", model => model.Initialize("Delete", ref model._Delete, ref _DeleteLocator, _DeleteDefaultValueFactory));
        static Func<string> _DeleteDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Triple for Abstract with a null default.
        /// </summary>
        protected Property<string> _Abstract = new Property<string>() { LocatorFunc = _AbstractLocator };
        static Func<BindableBase, ValueContainer<string>> _AbstractLocator = RegisterContainerLocator<string>("Abstract", model => model.Initialize("Abstract", ref model._Abstract, ref _AbstractLocator, _AbstractDefaultValueFactory));
        static Func<string> _AbstractDefaultValueFactory =
                () => default(string);

        /// <summary>
        /// Slot for ImageList. Its factory differs from those of LabelList and RelatedNews, as the
        /// next lines show.
        /// </summary>
        protected Property<List<ImageItem>> _ImageList = new Property<List<ImageItem>>() { LocatorFunc = _ImageListLocator };
        static Func<BindableBase, ValueContainer<List<ImageItem>>> _ImageListLocator = RegisterContainerLocator<List<ImageItem>>("ImageList", model => model.Initialize("ImageList", ref model._ImageList, ref _ImageListLocator, _ImageListDefaultValueFactory));
        /// <summary>
        /// default(List&lt;ImageItem&gt;) is null, so ImageList starts without a list, unlike the
        /// two list factories that call new.
        /// </summary>
        static Func<List<ImageItem>> _ImageListDefaultValueFactory =
                () => default(List<ImageItem>);


        /// <summary>
        /// Slot for the HasVideo bool; its value-type container can never hold null.
        /// </summary>
        protected Property<bool> _HasVideo = new Property<bool>() { LocatorFunc = _HasVideoLocator };
        static Func<BindableBase, ValueContainer<bool>> _HasVideoLocator = RegisterContainerLocator<bool>("HasVideo", model => model.Initialize("HasVideo", ref model._HasVideo, ref _HasVideoLocator, _HasVideoDefaultValueFactory));
        /// <summary>
        /// default(bool) is false, so HasVideo reads false until it is assigned.
        /// </summary>
        static Func<bool> _HasVideoDefaultValueFactory =
                () => default(bool);
        /// <summary>
        /// Triple for ArticleType with a null default.
        /// </summary>
        protected Property<string> _ArticleType = new Property<string>() { LocatorFunc = _ArticleTypeLocator };
        static Func<BindableBase, ValueContainer<string>> _ArticleTypeLocator = RegisterContainerLocator<string>("ArticleType", model => model.Initialize("ArticleType", ref model._ArticleType, ref _ArticleTypeLocator, _ArticleTypeDefaultValueFactory));
        static Func<string> _ArticleTypeDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Triple for Tag with a null default.
        /// </summary>
        protected Property<string> _Tag = new Property<string>() { LocatorFunc = _TagLocator };
        static Func<BindableBase, ValueContainer<string>> _TagLocator = RegisterContainerLocator<string>("Tag", model => model.Initialize("Tag", ref model._Tag, ref _TagLocator, _TagDefaultValueFactory));
        static Func<string> _TagDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Triple for HasM3u8Video, typed string throughout, so its default is null rather than
        /// false.
        /// </summary>
        protected Property<string> _HasM3u8Video = new Property<string>() { LocatorFunc = _HasM3u8VideoLocator };
        static Func<BindableBase, ValueContainer<string>> _HasM3u8VideoLocator = RegisterContainerLocator<string>("HasM3u8Video", model => model.Initialize("HasM3u8Video", ref model._HasM3u8Video, ref _HasM3u8VideoLocator, _HasM3u8VideoDefaultValueFactory));
        static Func<string> _HasM3u8VideoDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Triple for HasMp4Video, also string-typed with a null default.
        /// </summary>
        protected Property<string> _HasMp4Video = new Property<string>() { LocatorFunc = _HasMp4VideoLocator };
        static Func<BindableBase, ValueContainer<string>> _HasMp4VideoLocator = RegisterContainerLocator<string>("HasMp4Video", model => model.Initialize("HasMp4Video", ref model._HasMp4Video, ref _HasMp4VideoLocator, _HasMp4VideoDefaultValueFactory));
        static Func<string> _HasMp4VideoDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Triple for ArticleSubType with a null default.
        /// </summary>
        protected Property<string> _ArticleSubType = new Property<string>() { LocatorFunc = _ArticleSubTypeLocator };
        static Func<BindableBase, ValueContainer<string>> _ArticleSubTypeLocator = RegisterContainerLocator<string>("ArticleSubType", model => model.Initialize("ArticleSubType", ref model._ArticleSubType, ref _ArticleSubTypeLocator, _ArticleSubTypeDefaultValueFactory));
        static Func<string> _ArticleSubTypeDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Triple for Title with a null default.
        /// </summary>
        protected Property<string> _Title = new Property<string>() { LocatorFunc = _TitleLocator };
        static Func<BindableBase, ValueContainer<string>> _TitleLocator = RegisterContainerLocator<string>("Title", model => model.Initialize("Title", ref model._Title, ref _TitleLocator, _TitleDefaultValueFactory));
        static Func<string> _TitleDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Slot for ThumbImage, another list property without an empty-list default.
        /// </summary>
        protected Property<List<ImageItem>> _ThumbImage = new Property<List<ImageItem>>() { LocatorFunc = _ThumbImageLocator };
        static Func<BindableBase, ValueContainer<List<ImageItem>>> _ThumbImageLocator = RegisterContainerLocator<List<ImageItem>>("ThumbImage", model => model.Initialize("ThumbImage", ref model._ThumbImage, ref _ThumbImageLocator, _ThumbImageDefaultValueFactory));
        /// <summary>
        /// Returns null, so ThumbImage must be null-checked before use.
        /// </summary>
        static Func<List<ImageItem>> _ThumbImageDefaultValueFactory =
                () => default(List<ImageItem>);
        /// <summary>
        /// Triple for Content with a null default.
        /// </summary>
        protected Property<string> _Content = new Property<string>() { LocatorFunc = _ContentLocator };
        static Func<BindableBase, ValueContainer<string>> _ContentLocator = RegisterContainerLocator<string>("Content", model => model.Initialize("Content", ref model._Content, ref _ContentLocator, _ContentDefaultValueFactory));
        static Func<string> _ContentDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Triple for ArticleUrl with a null default.
        /// </summary>
        protected Property<string> _ArticleUrl = new Property<string>() { LocatorFunc = _ArticleUrlLocator };
        static Func<BindableBase, ValueContainer<string>> _ArticleUrlLocator = RegisterContainerLocator<string>("ArticleUrl", model => model.Initialize("ArticleUrl", ref model._ArticleUrl, ref _ArticleUrlLocator, _ArticleUrlDefaultValueFactory));
        static Func<string> _ArticleUrlDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Slot for PublishTime; a DateTime container, so an unset value is a date, not null.
        /// </summary>
        protected Property<DateTime> _PublishTime = new Property<DateTime>() { LocatorFunc = _PublishTimeLocator };
        static Func<BindableBase, ValueContainer<DateTime>> _PublishTimeLocator = RegisterContainerLocator<DateTime>("PublishTime", model => model.Initialize("PublishTime", ref model._PublishTime, ref _PublishTimeLocator, _PublishTimeDefaultValueFactory));
        /// <summary>
        /// default(DateTime) equals DateTime.MinValue, which is what PublishTime returns before
        /// assignment.
        /// </summary>
        static Func<DateTime> _PublishTimeDefaultValueFactory =
                () => default(DateTime);
        /// <summary>
        /// Triple for GroupFlags with a null default.
        /// </summary>
        protected Property<string> _GroupFlags = new Property<string>() { LocatorFunc = _GroupFlagsLocator };
        static Func<BindableBase, ValueContainer<string>> _GroupFlagsLocator = RegisterContainerLocator<string>("GroupFlags", model => model.Initialize("GroupFlags", ref model._GroupFlags, ref _GroupFlagsLocator, _GroupFlagsDefaultValueFactory));
        static Func<string> _GroupFlagsDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Triple for DisplayTitle with a null default.
        /// </summary>
        protected Property<string> _DisplayTitle = new Property<string>() { LocatorFunc = _DisplayTitleLocator };
        static Func<BindableBase, ValueContainer<string>> _DisplayTitleLocator = RegisterContainerLocator<string>("DisplayTitle", model => model.Initialize("DisplayTitle", ref model._DisplayTitle, ref _DisplayTitleLocator, _DisplayTitleDefaultValueFactory));
        static Func<string> _DisplayTitleDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Triple for TagId with a null default.
        /// </summary>
        protected Property<string> _TagId = new Property<string>() { LocatorFunc = _TagIdLocator };
        static Func<BindableBase, ValueContainer<string>> _TagIdLocator = RegisterContainerLocator<string>("TagId", model => model.Initialize("TagId", ref model._TagId, ref _TagIdLocator, _TagIdDefaultValueFactory));
        static Func<string> _TagIdDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Slot for ImageDetail, the third null-by-default image list.
        /// </summary>
        protected Property<List<ImageItem>> _ImageDetail = new Property<List<ImageItem>>() { LocatorFunc = _ImageDetailLocator };
        static Func<BindableBase, ValueContainer<List<ImageItem>>> _ImageDetailLocator = RegisterContainerLocator<List<ImageItem>>("ImageDetail", model => model.Initialize("ImageDetail", ref model._ImageDetail, ref _ImageDetailLocator, _ImageDetailDefaultValueFactory));
        /// <summary>
        /// Returns null rather than an empty list, matching ImageList and ThumbImage.
        /// </summary>
        static Func<List<ImageItem>> _ImageDetailDefaultValueFactory =
                () => default(List<ImageItem>);
        /// <summary>
        /// Slot for BehotTime, built the same way as PublishTime.
        /// </summary>
        protected Property<DateTime> _BehotTime = new Property<DateTime>() { LocatorFunc = _BehotTimeLocator };
        static Func<BindableBase, ValueContainer<DateTime>> _BehotTimeLocator = RegisterContainerLocator<DateTime>("BehotTime", model => model.Initialize("BehotTime", ref model._BehotTime, ref _BehotTimeLocator, _BehotTimeDefaultValueFactory));
        /// <summary>
        /// Yields DateTime.MinValue for an unassigned BehotTime.
        /// </summary>
        static Func<DateTime> _BehotTimeDefaultValueFactory =
                () => default(DateTime);
        /// <summary>
        /// Triple for PreloadWeb with a null default.
        /// </summary>
        protected Property<string> _PreloadWeb = new Property<string>() { LocatorFunc = _PreloadWebLocator };
        static Func<BindableBase, ValueContainer<string>> _PreloadWebLocator = RegisterContainerLocator<string>("PreloadWeb", model => model.Initialize("PreloadWeb", ref model._PreloadWeb, ref _PreloadWebLocator, _PreloadWebDefaultValueFactory));
        static Func<string> _PreloadWebDefaultValueFactory =
                () => default(string);
        /// <summary>
        /// Slot for the HasImage bool.
        /// </summary>
        protected Property<bool> _HasImage = new Property<bool>() { LocatorFunc = _HasImageLocator };
        static Func<BindableBase, ValueContainer<bool>> _HasImageLocator = RegisterContainerLocator<bool>("HasImage", model => model.Initialize("HasImage", ref model._HasImage, ref _HasImageLocator, _HasImageDefaultValueFactory));
        /// <summary>
        /// default(bool) gives false, so HasImage says false until it is set explicitly.
        /// </summary>
        static Func<bool> _HasImageDefaultValueFactory =
                () => default(bool);
        /// <summary>
        /// Slot for the single MiddleImage item, declared last of all the triples.
        /// </summary>
        protected Property<ImageItem> _MiddleImage = new Property<ImageItem>() { LocatorFunc = _MiddleImageLocator };
        static Func<BindableBase, ValueContainer<ImageItem>> _MiddleImageLocator = RegisterContainerLocator<ImageItem>("MiddleImage", model => model.Initialize("MiddleImage", ref model._MiddleImage, ref _MiddleImageLocator, _MiddleImageDefaultValueFactory));
        /// <summary>
        /// default(ImageItem) is used here; the property reads null while nothing has been
        /// assigned.
        /// </summary>
        static Func<ImageItem> _MiddleImageDefaultValueFactory =
                () => default(ImageItem);
        #endregion
    }
}
