/*
 * Registers the app's services and pairs each page model with its page view at startup. Each
 * static Action field is initialized by passing a Config method through CreateAndAddToAllConfig,
 * which appends that method to AllConfig. The list therefore fills in field declaration order when
 * the class is initialized. RunAllConfig first registers the ApiService, UIService and
 * AppConfigService instances with the ServiceLocator, then invokes every collected action in that
 * order. Each config method registers a factory that builds a new page model and maps the matching
 * page type as that model's default view.
 */
using System;
using System.Collections.Generic;
using MVVMSidekick.Views;
using MVVMSidekick.ViewModels;
using MVVMSidekick.Commands;
using MVVMSidekick.Reactive;
using MVVMSidekick.Services;
using BrileRen.UAP.Toutiao.Service;
using BrileRen.UAP.Toutiao.Views;
using BrileRen.UAP.Toutiao.Views.ViewModels;
using Windows.ApplicationModel.Activation;
using Windows.Foundation;

using Windows.System;

namespace MVVMSidekick.Startups
{
    static class StartupFunctions
    {
        /// <summary>
        /// Created lazily by the first CreateAndAddToAllConfig call, because the field initializers
        /// below add to it while the type is being initialized.
        /// </summary>
        static List<Action> AllConfig;
        
        /// <summary>
        /// Each field exists only so its initializer runs. The stored Action is the same method
        /// appended to AllConfig, so the eight entries run in the order listed here.
        /// </summary>
        static Action AboutPageConfig = CreateAndAddToAllConfig(ConfigAboutPage);
        static Action ArticleDetailPageConfig = CreateAndAddToAllConfig(ConfigArticleDetailPage);
        static Action CommentPageConfig = CreateAndAddToAllConfig(ConfigCommentPage);
        static Action MediaDetailPageConfig = CreateAndAddToAllConfig(ConfigMediaDetailPage);        
        static Action SearchPageConfig = CreateAndAddToAllConfig(ConfigSearchPage);
        static Action SettingsPageConfig = CreateAndAddToAllConfig(ConfigSettingsPage);
        static Action UserLoginPageConfig = CreateAndAddToAllConfig(ConfigUserLoginPage);
        static Action UserProfilePageConfig = CreateAndAddToAllConfig(ConfigUserProfilePage);

        
        public static void ConfigAboutPage()
        {
            // Registers a lambda that creates a new AboutPage_Model, then maps AboutPage as the
            // default view for that model. The other config methods follow the same pattern for
            // their own page pairs.
            ViewModelLocator<AboutPage_Model>.Instance
            .Register(context => new AboutPage_Model(), true)
            .GetViewMapper()
            .MapToDefault<AboutPage>()
            ;
        }
        
        public static void ConfigArticleDetailPage()
        {
            ViewModelLocator<ArticleDetailPage_Model>.Instance
            .Register(context => new ArticleDetailPage_Model(), true)
            .GetViewMapper()
            .MapToDefault<ArticleDetailPage>()
            ;
        }
        
        public static void ConfigCommentPage()
        {
            ViewModelLocator<CommentPage_Model>.Instance
            .Register(context => new CommentPage_Model(), true)
            .GetViewMapper()
            .MapToDefault<CommentPage>()
            ;
        }
        
        public static void ConfigMediaDetailPage()
        {
            ViewModelLocator<MediaDetailPage_Model>.Instance
            .Register(context => new MediaDetailPage_Model(), true)
            .GetViewMapper()
            .MapToDefault<MediaDetailPage>()
            ;
        }
        
        public static void ConfigSearchPage()
        {
            ViewModelLocator<SearchPage_Model>.Instance
            .Register(context => new SearchPage_Model(), true)
            .GetViewMapper()
            .MapToDefault<SearchPage>()
            ;
        }
        
        public static void ConfigSettingsPage()
        {
            ViewModelLocator<SettingsPage_Model>.Instance
            .Register(context => new SettingsPage_Model(), true)
            .GetViewMapper()
            .MapToDefault<SettingsPage>()
            ;
        }
        
        public static void ConfigUserLoginPage()
        {
            ViewModelLocator<UserLoginPage_Model>.Instance
            .Register(context => new UserLoginPage_Model(), true)
            .GetViewMapper()
            .MapToDefault<UserLoginPage>()
            ;
        }
        
        public static void ConfigUserProfilePage()
        {
            ViewModelLocator<UserProfilePage_Model>.Instance
            .Register(context => new UserProfilePage_Model(), true)
            .GetViewMapper()
            .MapToDefault<UserProfilePage>()
            ;
        }
        

        /// <summary>
        /// Extension method used by the field initializers. It appends the action and returns it
        /// unchanged, so the field and the list refer to the same delegate. Passing the same action
        /// twice adds it twice, and RunAllConfig would then run it twice.
        /// </summary>
        public static Action CreateAndAddToAllConfig(this Action action)
        {
            if (AllConfig == null)
                AllConfig = new List<Action>(); 
            AllConfig.Add(action);
            return action; 
        }

        
        public static void RunAllConfig()
        {
            // Services are registered first, ahead of any page configuration action.
            ServiceLocator.Instance.Register<ApiService>(new ApiService());
            ServiceLocator.Instance.Register<UIService>(new UIService());
            // The locator receives the instance held by SingletonProvider rather than a newly
            // constructed AppConfigService.
            ServiceLocator.Instance.Register<BrileRen.UAP.Common.Service.AppConfigService>
                (BrileRen.UAP.Common.SingletonProvider<BrileRen.UAP.Common.Service.AppConfigService>.Instance);
            

            // Returns without running anything if no action was ever added. Reading AllConfig here
            // triggers the field initializers above, so with the fields shown the list holds eight
            // entries.
            if (AllConfig == null) return;
            foreach (var item in AllConfig)
            {
                item();
            }
        }
    }
}
