/*
 * Lets the XAML type system read and write properties on view models, models and a toolkit image
 * button through untyped calls, without knowing each object's type at compile time. Each getter
 * takes an object instance, casts it to the type that declares the member, and returns the
 * property value as object, boxing value types such as bool, double, DateTime and enums. Each
 * setter casts both the instance and the incoming value, then assigns. A getter and its setter
 * share the number in their names. Members with only a getter can be read but never assigned
 * through these accessors.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics.Tracing;
using InteractivityBehaviors = Microsoft.Xaml.Interactivity;
using ValueType = System.UInt32;

namespace BrileRen.UAP.Toutiao.BrileRen_UAP_Toutiao_WindowsPhone_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        /// <summary>
        /// Casts instance to UserLoginPage_Model and returns VisibilityLoginButton boxed as a bool.
        /// A null instance passes the reference cast and then throws NullReferenceException on the
        /// property read. An object of any other type throws InvalidCastException before the
        /// property is touched. Every getter below follows this same pattern.
        /// </summary>
        private object get_381_UserLoginPage_Model_VisibilityLoginButton(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model that = (global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model)instance;
            return (that.VisibilityLoginButton);
        }
        /// <summary>
        /// Uses an unboxing cast, so Value must be a boxed bool. A null Value throws
        /// NullReferenceException. A boxed value of another type, such as an int 1 or the string
        /// "true", throws InvalidCastException instead of being converted.
        /// </summary>
        private void set_381_UserLoginPage_Model_VisibilityLoginButton(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model that = (global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model)instance;
            that.VisibilityLoginButton = (bool)Value;
        }
        /// <summary>
        /// Returns VisibilityLoginWebPage boxed as a bool. These accessors read and write this flag
        /// and VisibilityLoginButton independently, so nothing here keeps the two flags consistent
        /// with each other.
        /// </summary>
        private object get_382_UserLoginPage_Model_VisibilityLoginWebPage(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model that = (global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model)instance;
            return (that.VisibilityLoginWebPage);
        }
        /// <summary>
        /// Unboxes Value as bool, with the same null and wrong-type failures as the
        /// VisibilityLoginButton setter.
        /// </summary>
        private void set_382_UserLoginPage_Model_VisibilityLoginWebPage(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model that = (global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model)instance;
            that.VisibilityLoginWebPage = (bool)Value;
        }
        /// <summary>
        /// Returns LoginWebUrl as a string reference, or null if the view model holds none.
        /// </summary>
        private object get_383_UserLoginPage_Model_LoginWebUrl(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model that = (global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model)instance;
            return (that.LoginWebUrl);
        }
        /// <summary>
        /// Uses a reference cast, so a null Value passes through and becomes the new LoginWebUrl. A
        /// non-string such as a System.Uri throws InvalidCastException; it is not turned into text.
        /// </summary>
        private void set_383_UserLoginPage_Model_LoginWebUrl(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model that = (global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model)instance;
            that.LoginWebUrl = (string)Value;
        }
        /// <summary>
        /// Returns CurrentLoginType boxed as its LoginType enum value, so callers receive the enum,
        /// not its number.
        /// </summary>
        private object get_384_UserLoginPage_Model_CurrentLoginType(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model that = (global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model)instance;
            return (that.CurrentLoginType);
        }
        /// <summary>
        /// Unboxes Value into the LoginType enum. A null Value throws NullReferenceException,
        /// because an enum is a value type and cannot hold null.
        /// </summary>
        private void set_384_UserLoginPage_Model_CurrentLoginType(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model that = (global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model)instance;
            that.CurrentLoginType = (global::BrileRen.UAP.Toutiao.Utilities.LoginType)Value;
        }
        /// <summary>
        /// Returns the CommandShowLoginWebPage object itself, so a bound control and the view model
        /// both refer to that one command instance.
        /// </summary>
        private object get_385_UserLoginPage_Model_CommandShowLoginWebPage(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model that = (global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model)instance;
            return (that.CommandShowLoginWebPage);
        }
        /// <summary>
        /// The cast names the fully closed type CommandModel&lt;ReactiveCommand, String&gt;. A
        /// CommandModel closed over any other type arguments is a different runtime type and fails
        /// here with InvalidCastException. A null Value is accepted and clears the command.
        /// </summary>
        private void set_385_UserLoginPage_Model_CommandShowLoginWebPage(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model that = (global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model)instance;
            that.CommandShowLoginWebPage = (global::MVVMSidekick.ViewModels.CommandModel<global::MVVMSidekick.Reactive.ReactiveCommand, global::System.String>)Value;
        }
        /// <summary>
        /// Reads through the generic base ViewModelBase&lt;UserLoginPage_Model&gt;, so it works for
        /// any instance that is or derives from that closed base type. Only a getter exists for
        /// UnbindDisposeGroup.
        /// </summary>
        private object get_386_ViewModelBase_UnbindDisposeGroup(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model> that = (global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model>)instance;
            return (that.UnbindDisposeGroup);
        }
        /// <summary>
        /// Read-only accessor for UnloadDisposeGroup on the same closed ViewModelBase type as the
        /// member above. It differs only in which member it returns.
        /// </summary>
        private object get_387_ViewModelBase_UnloadDisposeGroup(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model> that = (global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model>)instance;
            return (that.UnloadDisposeGroup);
        }
        /// <summary>
        /// Returns IsDisposingWhenUnbindRequired boxed as object. No setter takes this number, so
        /// it can only be read here.
        /// </summary>
        private object get_388_ViewModelBase_IsDisposingWhenUnbindRequired(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model> that = (global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model>)instance;
            return (that.IsDisposingWhenUnbindRequired);
        }
        /// <summary>
        /// Read-only companion of IsDisposingWhenUnbindRequired, returning
        /// IsDisposingWhenUnloadRequired from the same base type.
        /// </summary>
        private object get_389_ViewModelBase_IsDisposingWhenUnloadRequired(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model> that = (global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model>)instance;
            return (that.IsDisposingWhenUnloadRequired);
        }
        /// <summary>
        /// Returns the view model's StageManager reference as held by the
        /// ViewModelBase&lt;UserLoginPage_Model&gt; base.
        /// </summary>
        private object get_390_ViewModelBase_StageManager(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model> that = (global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model>)instance;
            return (that.StageManager);
        }
        /// <summary>
        /// Assigns StageManager through the base type. The reference cast lets null through, and
        /// any object that is not a MVVMSidekick StageManager, or a type derived from it, throws
        /// InvalidCastException.
        /// </summary>
        private void set_390_ViewModelBase_StageManager(object instance, object Value)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model> that = (global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model>)instance;
            that.StageManager = (global::MVVMSidekick.Views.StageManager)Value;
        }
        /// <summary>
        /// Read-only access to HaveReturnValue. It has no setter, so a binding can observe it but
        /// never change it.
        /// </summary>
        private object get_391_ViewModelBase_HaveReturnValue(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model> that = (global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model>)instance;
            return (that.HaveReturnValue);
        }
        /// <summary>
        /// Returns IsUIBusy boxed as a bool from the ViewModelBase&lt;UserLoginPage_Model&gt; base.
        /// </summary>
        private object get_392_ViewModelBase_IsUIBusy(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model> that = (global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model>)instance;
            return (that.IsUIBusy);
        }
        /// <summary>
        /// Unboxes Value as bool. A null Value or a boxed non-bool throws before IsUIBusy is
        /// written, so a failed call leaves the flag unchanged.
        /// </summary>
        private void set_392_ViewModelBase_IsUIBusy(object instance, object Value)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model> that = (global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model>)instance;
            that.IsUIBusy = (bool)Value;
        }
        /// <summary>
        /// Read-only access to the base's Dispatcher. It has no matching setter.
        /// </summary>
        private object get_393_ViewModelBase_Dispatcher(object instance)
        {
            global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model> that = (global::MVVMSidekick.ViewModels.ViewModelBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model>)instance;
            return (that.Dispatcher);
        }
        /// <summary>
        /// Casts first to BindableBase&lt;UserLoginPage_Model&gt;, then to the non-generic
        /// BindableBase before reading BindableInstanceId. The member lookup is therefore made
        /// against the non-generic type, not the generic one.
        /// </summary>
        private object get_394_BindableBase_BindableInstanceId(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model> that = (global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model>)instance;
            return (((global::MVVMSidekick.ViewModels.BindableBase)that).BindableInstanceId);
        }
        /// <summary>
        /// Reads Error through the non-generic BindableBase, in the same two-step cast as
        /// BindableInstanceId.
        /// </summary>
        private object get_395_BindableBase_Error(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model> that = (global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model>)instance;
            return (((global::MVVMSidekick.ViewModels.BindableBase)that).Error);
        }
        /// <summary>
        /// Unlike the neighbouring BindableBase members, HasErrors is read straight off the generic
        /// BindableBase&lt;UserLoginPage_Model&gt;, with no second cast.
        /// </summary>
        private object get_396_BindableBase_HasErrors(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model> that = (global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model>)instance;
            return (that.HasErrors);
        }
        /// <summary>
        /// Reads LocalEventRouter through the non-generic BindableBase after the generic cast.
        /// </summary>
        private object get_397_BindableBase_LocalEventRouter(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model> that = (global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model>)instance;
            return (((global::MVVMSidekick.ViewModels.BindableBase)that).LocalEventRouter);
        }
        /// <summary>
        /// Writes LocalEventRouter through the non-generic BindableBase. Value must be null or an
        /// EventRouter; any other object throws InvalidCastException.
        /// </summary>
        private void set_397_BindableBase_LocalEventRouter(object instance, object Value)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model> that = (global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Views.ViewModels.UserLoginPage_Model>)instance;
            ((global::MVVMSidekick.ViewModels.BindableBase)that).LocalEventRouter = (global::MVVMSidekick.EventRouting.EventRouter)Value;
        }
        /// <summary>
        /// Accessors from here to 411 target the WinRTXamlToolkit ImageButton control, not a view
        /// model. The instance must be that control or a subclass of it.
        /// </summary>
        private object get_398_ImageButton_NormalStateImageSource(object instance)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            return (that.NormalStateImageSource);
        }
        /// <summary>
        /// Assigns NormalStateImageSource from a Windows.UI.Xaml.Media.ImageSource. The reference
        /// cast accepts null and any ImageSource subclass, such as a bitmap image.
        /// </summary>
        private void set_398_ImageButton_NormalStateImageSource(object instance, object Value)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            that.NormalStateImageSource = (global::Windows.UI.Xaml.Media.ImageSource)Value;
        }
        /// <summary>
        /// Returns PressedStateImageSource, which may be null when the control holds no pressed
        /// image.
        /// </summary>
        private object get_399_ImageButton_PressedStateImageSource(object instance)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            return (that.PressedStateImageSource);
        }
        /// <summary>
        /// Same cast rules as the normal-state setter, applied to PressedStateImageSource.
        /// </summary>
        private void set_399_ImageButton_PressedStateImageSource(object instance, object Value)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            that.PressedStateImageSource = (global::Windows.UI.Xaml.Media.ImageSource)Value;
        }
        /// <summary>
        /// Returns Stretch boxed as the Windows.UI.Xaml.Media.Stretch enum.
        /// </summary>
        private object get_400_ImageButton_Stretch(object instance)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            return (that.Stretch);
        }
        /// <summary>
        /// Unboxes into the Stretch enum. A null Value throws NullReferenceException.
        /// </summary>
        private void set_400_ImageButton_Stretch(object instance, object Value)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            that.Stretch = (global::Windows.UI.Xaml.Media.Stretch)Value;
        }
        /// <summary>
        /// Returns RecyclePressedStateImageForHover boxed as a bool.
        /// </summary>
        private object get_401_ImageButton_RecyclePressedStateImageForHover(object instance)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            return (that.RecyclePressedStateImageForHover);
        }
        /// <summary>
        /// Unboxes a bool into RecyclePressedStateImageForHover. A boxed int or a string fails the
        /// cast.
        /// </summary>
        private void set_401_ImageButton_RecyclePressedStateImageForHover(object instance, object Value)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            that.RecyclePressedStateImageForHover = (bool)Value;
        }
        /// <summary>
        /// Returns HoverStateImageSource as an ImageSource reference, or null.
        /// </summary>
        private object get_402_ImageButton_HoverStateImageSource(object instance)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            return (that.HoverStateImageSource);
        }
        /// <summary>
        /// Reference cast of Value to ImageSource for HoverStateImageSource. Null is accepted.
        /// </summary>
        private void set_402_ImageButton_HoverStateImageSource(object instance, object Value)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            that.HoverStateImageSource = (global::Windows.UI.Xaml.Media.ImageSource)Value;
        }
        /// <summary>
        /// Returns DisabledStateImageSource as an ImageSource reference, or null.
        /// </summary>
        private object get_403_ImageButton_DisabledStateImageSource(object instance)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            return (that.DisabledStateImageSource);
        }
        /// <summary>
        /// Sets DisabledStateImageSource with the same ImageSource cast rules as the other state
        /// setters.
        /// </summary>
        private void set_403_ImageButton_DisabledStateImageSource(object instance, object Value)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            that.DisabledStateImageSource = (global::Windows.UI.Xaml.Media.ImageSource)Value;
        }
        /// <summary>
        /// The UriSource members from 404 to 407 carry System.Uri values. They sit beside the
        /// ImageSource members for the same four button states.
        /// </summary>
        private object get_404_ImageButton_NormalStateImageUriSource(object instance)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            return (that.NormalStateImageUriSource);
        }
        /// <summary>
        /// Casts Value to System.Uri. A plain string path is not parsed into a Uri here; it throws
        /// InvalidCastException.
        /// </summary>
        private void set_404_ImageButton_NormalStateImageUriSource(object instance, object Value)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            that.NormalStateImageUriSource = (global::System.Uri)Value;
        }
        /// <summary>
        /// Returns HoverStateImageUriSource as a System.Uri, or null.
        /// </summary>
        private object get_405_ImageButton_HoverStateImageUriSource(object instance)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            return (that.HoverStateImageUriSource);
        }
        /// <summary>
        /// Assigns HoverStateImageUriSource after a System.Uri reference cast. Null is allowed.
        /// </summary>
        private void set_405_ImageButton_HoverStateImageUriSource(object instance, object Value)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            that.HoverStateImageUriSource = (global::System.Uri)Value;
        }
        /// <summary>
        /// Returns PressedStateImageUriSource as a System.Uri, or null.
        /// </summary>
        private object get_406_ImageButton_PressedStateImageUriSource(object instance)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            return (that.PressedStateImageUriSource);
        }
        /// <summary>
        /// System.Uri reference cast for PressedStateImageUriSource, with the same string rejection
        /// as 404.
        /// </summary>
        private void set_406_ImageButton_PressedStateImageUriSource(object instance, object Value)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            that.PressedStateImageUriSource = (global::System.Uri)Value;
        }
        /// <summary>
        /// Returns DisabledStateImageUriSource as a System.Uri, or null.
        /// </summary>
        private object get_407_ImageButton_DisabledStateImageUriSource(object instance)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            return (that.DisabledStateImageUriSource);
        }
        /// <summary>
        /// System.Uri reference cast for DisabledStateImageUriSource. Null is allowed.
        /// </summary>
        private void set_407_ImageButton_DisabledStateImageUriSource(object instance, object Value)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            that.DisabledStateImageUriSource = (global::System.Uri)Value;
        }
        /// <summary>
        /// Returns GenerateMissingImages boxed as a bool.
        /// </summary>
        private object get_408_ImageButton_GenerateMissingImages(object instance)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            return (that.GenerateMissingImages);
        }
        /// <summary>
        /// Unboxes a bool into GenerateMissingImages. A null Value throws NullReferenceException.
        /// </summary>
        private void set_408_ImageButton_GenerateMissingImages(object instance, object Value)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            that.GenerateMissingImages = (bool)Value;
        }
        /// <summary>
        /// Returns GeneratedHoverStateLightenAmount boxed as a double.
        /// </summary>
        private object get_409_ImageButton_GeneratedHoverStateLightenAmount(object instance)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            return (that.GeneratedHoverStateLightenAmount);
        }
        /// <summary>
        /// Unboxing requires a boxed double exactly. For example, (object)0.5 succeeds, while
        /// (object)1 (an int) or (object)0.5f (a float) throws InvalidCastException, because
        /// unboxing does not widen numeric types.
        /// </summary>
        private void set_409_ImageButton_GeneratedHoverStateLightenAmount(object instance, object Value)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            that.GeneratedHoverStateLightenAmount = (double)Value;
        }
        /// <summary>
        /// Returns GeneratedPressedStateLightenAmount boxed as a double.
        /// </summary>
        private object get_410_ImageButton_GeneratedPressedStateLightenAmount(object instance)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            return (that.GeneratedPressedStateLightenAmount);
        }
        /// <summary>
        /// Same exact-double unboxing rule as GeneratedHoverStateLightenAmount, applied to
        /// GeneratedPressedStateLightenAmount.
        /// </summary>
        private void set_410_ImageButton_GeneratedPressedStateLightenAmount(object instance, object Value)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            that.GeneratedPressedStateLightenAmount = (double)Value;
        }
        /// <summary>
        /// Returns GeneratedDisabledStateGrayscaleAmount boxed as a double.
        /// </summary>
        private object get_411_ImageButton_GeneratedDisabledStateGrayscaleAmount(object instance)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            return (that.GeneratedDisabledStateGrayscaleAmount);
        }
        /// <summary>
        /// Unboxes a double into GeneratedDisabledStateGrayscaleAmount. An int or a float fails the
        /// cast even when its value fits.
        /// </summary>
        private void set_411_ImageButton_GeneratedDisabledStateGrayscaleAmount(object instance, object Value)
        {
            global::WinRTXamlToolkit.Controls.ImageButton that = (global::WinRTXamlToolkit.Controls.ImageButton)instance;
            that.GeneratedDisabledStateGrayscaleAmount = (double)Value;
        }
        /// <summary>
        /// Reads NavigationHelper from the UserLoginPage view itself, not from its view model. Only
        /// a getter is provided.
        /// </summary>
        private object get_412_UserLoginPage_NavigationHelper(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.UserLoginPage that = (global::BrileRen.UAP.Toutiao.Views.UserLoginPage)instance;
            return (that.NavigationHelper);
        }
        /// <summary>
        /// Accessors from here to 416, and at 436 and 437, belong to UserProfilePage_Model. This
        /// one returns CurrentTheme boxed as an ElementTheme enum.
        /// </summary>
        private object get_413_UserProfilePage_Model_CurrentTheme(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model that = (global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model)instance;
            return (that.CurrentTheme);
        }
        /// <summary>
        /// Unboxes into Windows.UI.Xaml.ElementTheme. A null Value throws NullReferenceException.
        /// </summary>
        private void set_413_UserProfilePage_Model_CurrentTheme(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model that = (global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model)instance;
            that.CurrentTheme = (global::Windows.UI.Xaml.ElementTheme)Value;
        }
        /// <summary>
        /// Returns CurrentUserInfoItem as a UserInfoItem reference, or null.
        /// </summary>
        private object get_414_UserProfilePage_Model_CurrentUserInfoItem(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model that = (global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model)instance;
            return (that.CurrentUserInfoItem);
        }
        /// <summary>
        /// Casts Value to UserInfoItem. Null clears the property, and any other model type throws
        /// InvalidCastException.
        /// </summary>
        private void set_414_UserProfilePage_Model_CurrentUserInfoItem(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model that = (global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model)instance;
            that.CurrentUserInfoItem = (global::BrileRen.UAP.Toutiao.Models.UserInfoItem)Value;
        }
        /// <summary>
        /// Returns the UserInfoList collection instance itself, so changes made through it are
        /// visible to the view model.
        /// </summary>
        private object get_415_UserProfilePage_Model_UserInfoList(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model that = (global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model)instance;
            return (that.UserInfoList);
        }
        /// <summary>
        /// The cast names ObservableCollection&lt;CommonListItem&gt; exactly. A
        /// List&lt;CommonListItem&gt;, or an ObservableCollection of a different element type,
        /// throws InvalidCastException even when its elements are CommonListItem objects.
        /// </summary>
        private void set_415_UserProfilePage_Model_UserInfoList(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model that = (global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model)instance;
            that.UserInfoList = (global::System.Collections.ObjectModel.ObservableCollection<global::BrileRen.UAP.Toutiao.Models.CommonListItem>)Value;
        }
        /// <summary>
        /// Returns the SubscribedMediaItemList collection instance itself.
        /// </summary>
        private object get_416_UserProfilePage_Model_SubscribedMediaItemList(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model that = (global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model)instance;
            return (that.SubscribedMediaItemList);
        }
        /// <summary>
        /// Requires exactly an ObservableCollection&lt;MediaItem&gt;, or null. Other collection
        /// types fail the cast.
        /// </summary>
        private void set_416_UserProfilePage_Model_SubscribedMediaItemList(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model that = (global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model)instance;
            that.SubscribedMediaItemList = (global::System.Collections.ObjectModel.ObservableCollection<global::BrileRen.UAP.Toutiao.Models.MediaItem>)Value;
        }
        /// <summary>
        /// Accessors from here to 431 target the MediaItem model. Most of its members are declared
        /// as strings, as the setters' casts show.
        /// </summary>
        private object get_417_MediaItem_MediaId(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            return (that.MediaId);
        }
        /// <summary>
        /// Casts Value to string for MediaId. Null is allowed, and a number throws
        /// InvalidCastException rather than being formatted.
        /// </summary>
        private void set_417_MediaItem_MediaId(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            that.MediaId = (global::System.String)Value;
        }
        /// <summary>
        /// Returns the Description string, or null.
        /// </summary>
        private object get_418_MediaItem_Description(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            return (that.Description);
        }
        /// <summary>
        /// Reference cast to string for Description. Null is allowed.
        /// </summary>
        private void set_418_MediaItem_Description(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            that.Description = (global::System.String)Value;
        }
        /// <summary>
        /// Returns IsSubscribed, which is a string, not a bool, per the setter's cast.
        /// </summary>
        private object get_419_MediaItem_IsSubscribed(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            return (that.IsSubscribed);
        }
        /// <summary>
        /// Because IsSubscribed is a string, a boxed bool true throws InvalidCastException here.
        /// Only a string, for example "true", or null is accepted.
        /// </summary>
        private void set_419_MediaItem_IsSubscribed(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            that.IsSubscribed = (global::System.String)Value;
        }
        /// <summary>
        /// Returns the EntryId string, or null.
        /// </summary>
        private object get_420_MediaItem_EntryId(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            return (that.EntryId);
        }
        /// <summary>
        /// Reference cast to string for EntryId. A non-string throws InvalidCastException.
        /// </summary>
        private void set_420_MediaItem_EntryId(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            that.EntryId = (global::System.String)Value;
        }
        /// <summary>
        /// Returns Id, a string that is separate from MediaId.
        /// </summary>
        private object get_421_MediaItem_Id(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            return (that.Id);
        }
        /// <summary>
        /// Reference cast to string for Id. Null is allowed.
        /// </summary>
        private void set_421_MediaItem_Id(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            that.Id = (global::System.String)Value;
        }
        /// <summary>
        /// Returns Icon as a string, not as an image or a Uri.
        /// </summary>
        private object get_422_MediaItem_Icon(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            return (that.Icon);
        }
        /// <summary>
        /// Icon takes a string. A System.Uri or an ImageSource fails the cast.
        /// </summary>
        private void set_422_MediaItem_Icon(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            that.Icon = (global::System.String)Value;
        }
        /// <summary>
        /// Returns SubscribeCount, which is also a string rather than a number.
        /// </summary>
        private object get_423_MediaItem_SubscribeCount(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            return (that.SubscribeCount);
        }
        /// <summary>
        /// A boxed int such as 42 throws InvalidCastException here. The count must arrive as text,
        /// for example "42".
        /// </summary>
        private void set_423_MediaItem_SubscribeCount(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            that.SubscribeCount = (global::System.String)Value;
        }
        /// <summary>
        /// Returns the AuthInfo string, or null.
        /// </summary>
        private object get_424_MediaItem_AuthInfo(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            return (that.AuthInfo);
        }
        /// <summary>
        /// Reference cast to string for AuthInfo.
        /// </summary>
        private void set_424_MediaItem_AuthInfo(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            that.AuthInfo = (global::System.String)Value;
        }
        /// <summary>
        /// Returns the Name string, or null.
        /// </summary>
        private object get_425_MediaItem_Name(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            return (that.Name);
        }
        /// <summary>
        /// Reference cast to string for Name. Null is allowed.
        /// </summary>
        private void set_425_MediaItem_Name(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            that.Name = (global::System.String)Value;
        }
        /// <summary>
        /// Returns ShareUrl as a string, not as a System.Uri.
        /// </summary>
        private object get_426_MediaItem_ShareUrl(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            return (that.ShareUrl);
        }
        /// <summary>
        /// ShareUrl takes a string. A System.Uri object fails the cast.
        /// </summary>
        private void set_426_MediaItem_ShareUrl(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            that.ShareUrl = (global::System.String)Value;
        }
        /// <summary>
        /// Returns the MyProperty string.
        /// </summary>
        private object get_427_MediaItem_MyProperty(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            return (that.MyProperty);
        }
        /// <summary>
        /// Reference cast to string for MyProperty. Null is allowed.
        /// </summary>
        private void set_427_MediaItem_MyProperty(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            that.MyProperty = (global::System.String)Value;
        }
        /// <summary>
        /// Returns the Type string of the MediaItem.
        /// </summary>
        private object get_428_MediaItem_Type(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            return (that.Type);
        }
        /// <summary>
        /// Reference cast to string for Type.
        /// </summary>
        private void set_428_MediaItem_Type(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            that.Type = (global::System.String)Value;
        }
        /// <summary>
        /// Returns the Badge string, or null.
        /// </summary>
        private object get_429_MediaItem_Badge(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            return (that.Badge);
        }
        /// <summary>
        /// Reference cast to string for Badge.
        /// </summary>
        private void set_429_MediaItem_Badge(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            that.Badge = (global::System.String)Value;
        }
        /// <summary>
        /// Returns LastTime boxed as a DateTime struct.
        /// </summary>
        private object get_430_MediaItem_LastTime(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            return (that.LastTime);
        }
        /// <summary>
        /// Unboxes into DateTime. A null Value throws NullReferenceException, and a date string
        /// throws InvalidCastException, because no parsing happens.
        /// </summary>
        private void set_430_MediaItem_LastTime(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            that.LastTime = (global::System.DateTime)Value;
        }
        /// <summary>
        /// Returns the ItemDescription string, which is separate from Description.
        /// </summary>
        private object get_431_MediaItem_ItemDescription(object instance)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            return (that.ItemDescription);
        }
        /// <summary>
        /// Reference cast to string for ItemDescription.
        /// </summary>
        private void set_431_MediaItem_ItemDescription(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Models.MediaItem that = (global::BrileRen.UAP.Toutiao.Models.MediaItem)instance;
            that.ItemDescription = (global::System.String)Value;
        }
        /// <summary>
        /// Repeats the BindableBase accessors for BindableBase&lt;MediaItem&gt;. That closed type
        /// is distinct from BindableBase&lt;UserLoginPage_Model&gt;, so a cast to one fails for an
        /// instance of the other, and each needs its own functions.
        /// </summary>
        private object get_432_BindableBase_BindableInstanceId(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.MediaItem> that = (global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.MediaItem>)instance;
            return (((global::MVVMSidekick.ViewModels.BindableBase)that).BindableInstanceId);
        }
        /// <summary>
        /// Reads Error through the non-generic BindableBase after the cast to
        /// BindableBase&lt;MediaItem&gt;.
        /// </summary>
        private object get_433_BindableBase_Error(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.MediaItem> that = (global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.MediaItem>)instance;
            return (((global::MVVMSidekick.ViewModels.BindableBase)that).Error);
        }
        /// <summary>
        /// HasErrors is read directly off BindableBase&lt;MediaItem&gt;, without the non-generic
        /// cast used by its neighbours.
        /// </summary>
        private object get_434_BindableBase_HasErrors(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.MediaItem> that = (global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.MediaItem>)instance;
            return (that.HasErrors);
        }
        /// <summary>
        /// Returns LocalEventRouter via the non-generic BindableBase.
        /// </summary>
        private object get_435_BindableBase_LocalEventRouter(object instance)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.MediaItem> that = (global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.MediaItem>)instance;
            return (((global::MVVMSidekick.ViewModels.BindableBase)that).LocalEventRouter);
        }
        /// <summary>
        /// Writes LocalEventRouter through the non-generic BindableBase. Value must be null or an
        /// EventRouter.
        /// </summary>
        private void set_435_BindableBase_LocalEventRouter(object instance, object Value)
        {
            global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.MediaItem> that = (global::MVVMSidekick.ViewModels.BindableBase<global::BrileRen.UAP.Toutiao.Models.MediaItem>)instance;
            ((global::MVVMSidekick.ViewModels.BindableBase)that).LocalEventRouter = (global::MVVMSidekick.EventRouting.EventRouter)Value;
        }
        /// <summary>
        /// Returns the FavoritesArticleListItemList collection instance from UserProfilePage_Model.
        /// </summary>
        private object get_436_UserProfilePage_Model_FavoritesArticleListItemList(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model that = (global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model)instance;
            return (that.FavoritesArticleListItemList);
        }
        /// <summary>
        /// Requires exactly IncrementalLoadingCollection&lt;DtoArticleListItem&gt;, or null. A
        /// plain ObservableCollection of the same items throws InvalidCastException.
        /// </summary>
        private void set_436_UserProfilePage_Model_FavoritesArticleListItemList(object instance, object Value)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model that = (global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model)instance;
            that.FavoritesArticleListItemList = (global::BrileRen.UAP.Common.Data.IncrementalLoadingCollection<global::BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem>)Value;
        }
        /// <summary>
        /// Returns CurrentDongtaiItem from UserProfilePage_Model as object, with the same
        /// instance-cast rules as the other getters.
        /// </summary>
        private object get_437_UserProfilePage_Model_CurrentDongtaiItem(object instance)
        {
            global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model that = (global::BrileRen.UAP.Toutiao.Views.ViewModels.UserProfilePage_Model)instance;
            return (that.CurrentDongtaiItem);
        }
    }
}
