/*
 * Holds one comment's data as bindable properties on an MVVMSidekick BindableBase. The data covers
 * the comment text and ids, the author's name, id, verification flag and profile image address,
 * the digg and bury counts and the matching user fields, plus the time and platform. Every
 * property follows one pattern: the public accessor calls a static locator registered under the
 * property name, and reads and writes go through the ValueContainer that the locator returns for
 * this instance. Nothing in the class ties one property to another, so they can be filled in any
 * order.
 */
using System;
using MVVMSidekick.ViewModels;

namespace BrileRen.UAP.Toutiao.Models
{
    public class CommentItem : BindableBase<CommentItem>
    {
        /// <summary>
        /// The getter reads the container's current value. The setter routes writes through the
        /// container's SetValueAndTryNotify instead of assigning a backing field, so the container
        /// is the only place the value lives.
        /// </summary>
        public string UserBury
        {
            get { return _UserBuryLocator(this).Value; }
            set { _UserBuryLocator(this).SetValueAndTryNotify(value); }
        }

        #region Property
        /// <summary>
        /// This instance field is handed to Initialize by ref, and its LocatorFunc points back at
        /// the static locator. Static initializers run before any instance is constructed, so
        /// LocatorFunc is already a non-null delegate here.
        /// </summary>
        protected Property<string> _UserBury = new Property<string> { LocatorFunc = _UserBuryLocator };
        /// <summary>
        /// The name string given to RegisterContainerLocator and the one given to Initialize are
        /// the only link between this accessor and its container. Renaming the property means
        /// changing both literals together. The locator field itself is passed by ref so Initialize
        /// can work with it directly.
        /// </summary>
        static Func<BindableBase, ValueContainer<string>> _UserBuryLocator = RegisterContainerLocator<string>("UserBury",
            model => model.Initialize("UserBury", ref model._UserBury, ref _UserBuryLocator, _UserBuryDefaultValueFactory));
        /// <summary>
        /// The starting value comes from this factory, and default(string) is null. Code reading an
        /// unset UserBury gets null, not an empty string.
        /// </summary>
        static Func<string> _UserBuryDefaultValueFactory =
            () => default(string);
        #endregion

        #region Text 相关属性

        public string Text
        {
            get { return _TextLocator(this).Value; }
            set { _TextLocator(this).SetValueAndTryNotify(value); }
        }


        #region Property
        /// <summary>
        /// Same pairing as the other properties: the Property field refers to the static locator,
        /// and the locator's lambda refers back to this field by ref.
        /// </summary>
        protected Property<string> _Text = new Property<string> { LocatorFunc = _TextLocator };
        static Func<BindableBase, ValueContainer<string>> _TextLocator = RegisterContainerLocator<string>("Text",
            model => model.Initialize("Text", ref model._Text, ref _TextLocator, _TextDefaultValueFactory));
        static Func<string> _TextDefaultValueFactory =
            () => default(string);
        #endregion

        #endregion

        #region CommentId 相关属性

        /// <summary>
        /// CommentId and Id are separate strings. Nothing in this class keeps them in step, so each
        /// must be set on its own.
        /// </summary>
        public string CommentId
        {
            get { return _CommentIdLocator(this).Value; }
            set { _CommentIdLocator(this).SetValueAndTryNotify(value); }
        }


        #region Property
        protected Property<string> _CommentId = new Property<string> { LocatorFunc = _CommentIdLocator };
        static Func<BindableBase, ValueContainer<string>> _CommentIdLocator = RegisterContainerLocator<string>("CommentId",
            model => model.Initialize("CommentId", ref model._CommentId, ref _CommentIdLocator, _CommentIdDefaultValueFactory));
        static Func<string> _CommentIdDefaultValueFactory =
            () => default(string);
        #endregion

        #endregion

        #region CreateTime 相关属性

        /// <summary>
        /// Unlike most fields here, this is a DateTime rather than a string. An unset value reads
        /// as default(DateTime), which is DateTime.MinValue, so sorting or formatting should expect
        /// that value for items whose time was never assigned.
        /// </summary>
        public DateTime CreateTime
        {
            get { return _CreateTimeLocator(this).Value; }
            set { _CreateTimeLocator(this).SetValueAndTryNotify(value); }
        }


        #region Property
        protected Property<DateTime> _CreateTime = new Property<DateTime> { LocatorFunc = _CreateTimeLocator };
        static Func<BindableBase, ValueContainer<DateTime>> _CreateTimeLocator = RegisterContainerLocator<DateTime>("CreateTime",
            model => model.Initialize("CreateTime", ref model._CreateTime, ref _CreateTimeLocator, _CreateTimeDefaultValueFactory));
        /// <summary>
        /// The default is DateTime.MinValue rather than null, because DateTime is a value type and
        /// default(DateTime) cannot be null.
        /// </summary>
        static Func<DateTime> _CreateTimeDefaultValueFactory =
            () => default(DateTime);
        #endregion

        #endregion

        #region 顶 相关属性

        public string UserDigg
        {
            get { return _UserDiggLocator(this).Value; }
            set { _UserDiggLocator(this).SetValueAndTryNotify(value); }
        }


        #region Property
        protected Property<string> _UserDigg = new Property<string> { LocatorFunc = _UserDiggLocator };
        static Func<BindableBase, ValueContainer<string>> _UserDiggLocator = RegisterContainerLocator<string>("UserDigg",
            model => model.Initialize("UserDigg", ref model._UserDigg, ref _UserDiggLocator, _UserDiggDefaultValueFactory));
        static Func<string> _UserDiggDefaultValueFactory =
            () => default(string);
        #endregion

        #endregion

        #region Id 相关属性

        public string Id
        {
            get { return _IdLocator(this).Value; }
            set { _IdLocator(this).SetValueAndTryNotify(value); }
        }


        #region Property
        protected Property<string> _Id = new Property<string> { LocatorFunc = _IdLocator };
        static Func<BindableBase, ValueContainer<string>> _IdLocator = RegisterContainerLocator<string>("Id",
            model => model.Initialize("Id", ref model._Id, ref _IdLocator, _IdDefaultValueFactory));
        static Func<string> _IdDefaultValueFactory =
            () => default(string);
        #endregion

        #endregion

        #region Description 相关属性

        public string Description
        {
            get { return _DescriptionLocator(this).Value; }
            set { _DescriptionLocator(this).SetValueAndTryNotify(value); }
        }


        #region Property
        protected Property<string> _Description = new Property<string> { LocatorFunc = _DescriptionLocator };
        static Func<BindableBase, ValueContainer<string>> _DescriptionLocator = RegisterContainerLocator<string>("Description",
            model => model.Initialize("Description", ref model._Description, ref _DescriptionLocator, _DescriptionDefaultValueFactory));
        static Func<string> _DescriptionDefaultValueFactory =
            () => default(string);
        #endregion

        #endregion

        #region UserId 相关属性

        public string UserId
        {
            get { return _UserIdLocator(this).Value; }
            set { _UserIdLocator(this).SetValueAndTryNotify(value); }
        }


        #region Property
        protected Property<string> _UserId = new Property<string> { LocatorFunc = _UserIdLocator };
        static Func<BindableBase, ValueContainer<string>> _UserIdLocator = RegisterContainerLocator<string>("UserId",
            model => model.Initialize("UserId", ref model._UserId, ref _UserIdLocator, _UserIdDefaultValueFactory));
        static Func<string> _UserIdDefaultValueFactory =
            () => default(string);
        #endregion

        #endregion

        #region BuryCount 相关属性

        /// <summary>
        /// The count is kept as a string. Any comparison or arithmetic needs parsing first, and an
        /// unset count reads as null rather than zero.
        /// </summary>
        public string BuryCount
        {
            get { return _BuryCountLocator(this).Value; }
            set { _BuryCountLocator(this).SetValueAndTryNotify(value); }
        }


        #region Property
        protected Property<string> _BuryCount = new Property<string> { LocatorFunc = _BuryCountLocator };
        static Func<BindableBase, ValueContainer<string>> _BuryCountLocator = RegisterContainerLocator<string>("BuryCount",
            model => model.Initialize("BuryCount", ref model._BuryCount, ref _BuryCountLocator, _BuryCountDefaultValueFactory));
        static Func<string> _BuryCountDefaultValueFactory =
            () => default(string);
        #endregion

        #endregion

        #region DiggCount 相关属性

        /// <summary>
        /// This follows the same string pattern as BuryCount: a display binding can show it as-is,
        /// but summing or ordering by it needs a conversion that copes with null.
        /// </summary>
        public string DiggCount
        {
            get { return _DiggCountLocator(this).Value; }
            set { _DiggCountLocator(this).SetValueAndTryNotify(value); }
        }


        #region Property
        protected Property<string> _DiggCount = new Property<string> { LocatorFunc = _DiggCountLocator };
        static Func<BindableBase, ValueContainer<string>> _DiggCountLocator = RegisterContainerLocator<string>("DiggCount",
            model => model.Initialize("DiggCount", ref model._DiggCount, ref _DiggCountLocator, _DiggCountDefaultValueFactory));
        static Func<string> _DiggCountDefaultValueFactory =
            () => default(string);
        #endregion

        #endregion

        #region UserVerified 相关属性

        /// <summary>
        /// default(bool) makes an unset flag read as false. That is indistinguishable from a flag
        /// explicitly set to false.
        /// </summary>
        public bool UserVerified
        {
            get { return _UserVerifiedLocator(this).Value; }
            set { _UserVerifiedLocator(this).SetValueAndTryNotify(value); }
        }


        #region Property
        protected Property<bool> _UserVerified = new Property<bool> { LocatorFunc = _UserVerifiedLocator };
        static Func<BindableBase, ValueContainer<bool>> _UserVerifiedLocator = RegisterContainerLocator<bool>("UserVerified",
            model => model.Initialize("UserVerified", ref model._UserVerified, ref _UserVerifiedLocator, _UserVerifiedDefaultValueFactory));
        static Func<bool> _UserVerifiedDefaultValueFactory =
            () => default(bool);
        #endregion

        #endregion

        #region Platform 相关属性

        public string Platform
        {
            get { return _PlatformLocator(this).Value; }
            set { _PlatformLocator(this).SetValueAndTryNotify(value); }
        }


        #region Property
        protected Property<string> _Platform = new Property<string> { LocatorFunc = _PlatformLocator };
        /// <summary>
        /// The locator lambda takes the model through BindableBase and reaches its protected
        /// _Platform field by ref. Every property here relies on this same access to keep its
        /// container on the instance.
        /// </summary>
        static Func<BindableBase, ValueContainer<string>> _PlatformLocator = RegisterContainerLocator<string>("Platform",
            model => model.Initialize("Platform", ref model._Platform, ref _PlatformLocator, _PlatformDefaultValueFactory));

        static Func<string> _PlatformDefaultValueFactory =
            () => default(string);
        #endregion

        #endregion

        #region UserName 相关属性

        public string UserName
        {
            get { return _UserNameLocator(this).Value; }
            set { _UserNameLocator(this).SetValueAndTryNotify(value); }
        }


        #region Property
        protected Property<string> _UserName = new Property<string> { LocatorFunc = _UserNameLocator };
        static Func<BindableBase, ValueContainer<string>> _UserNameLocator = RegisterContainerLocator<string>("UserName",
            model => model.Initialize("UserName", ref model._UserName, ref _UserNameLocator, _UserNameDefaultValueFactory));
        static Func<string> _UserNameDefaultValueFactory =
            () => default(string);
        #endregion

        #endregion

        #region UserProfileImageUrl 相关属性

        /// <summary>
        /// The address is held as a plain string and nothing here checks its form. Anything that
        /// loads an image from it must cope with null or malformed text.
        /// </summary>
        public string UserProfileImageUrl
        {
            get { return _UserProfileImageUrlLocator(this).Value; }
            set { _UserProfileImageUrlLocator(this).SetValueAndTryNotify(value); }
        }


        #region Property
        protected Property<string> _UserProfileImageUrl = new Property<string> { LocatorFunc = _UserProfileImageUrlLocator };
        static Func<BindableBase, ValueContainer<string>> _UserProfileImageUrlLocator = RegisterContainerLocator<string>("UserProfileImageUrl",
            model => model.Initialize("UserProfileImageUrl", ref model._UserProfileImageUrl, ref _UserProfileImageUrlLocator, _UserProfileImageUrlDefaultValueFactory));
        static Func<string> _UserProfileImageUrlDefaultValueFactory =
            () => default(string);
        #endregion

        #endregion

    }
}
