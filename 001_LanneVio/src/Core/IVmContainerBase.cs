/*
 * Contract for a dialog host view model: window title, size limits and icons, and the apply,
 * cancel, next and previous buttons with their text, enabled and hidden flags. It also covers
 * three menu button labels, help and menu visibility, the command name and a reset through
 * SetDefaults. It inherits INotifyPropertyChanged, so implementations carry the event that data
 * binding listens to.
 */
using System.ComponentModel;

namespace LanneVio.Core
{
    public interface IVmContainerBase : INotifyPropertyChanged
    {
        SoftwareDefinition SoftwareDefinition { get; set; }
        bool HelpVisibility { get; set; }
        bool MenuVisibility { get; set; }
        string WindowTitle { get; set; }
        string CommandName { get; set; }
        string ButtonApplyText { get; set; }
        string ButtonCancelText { get; set; }
        int WindowWidth { get; set; }
        int WindowMinWidth { get; set; }
        int WindowHeight { get; set; }
        int WindowMinHeight { get; set; }
        string CommandIconPath { get; set; }
        bool ButtonApplyIsEnabled { get; set; }
        bool ButtonCancelIsEnabled { get; set; }
        bool HideButtonCancel { get; set; }
        bool HideButtonApply { get; set; }
        bool ButtonNextIsEnabled { get; set; }
        bool ButtonPreviousIsEnabled { get; set; }
        bool HideButtonNext { get; set; }
        bool HideButtonPrevious { get; set; }
        string ButtonNextText { get; set; }
        string ButtonPreviousText { get; set; }
        string ActiveIconPath { get; set; }
        string InactiveIconPath { get; set; }
        string WindowIconPath { get; set; }
        string MenuButton1Text { get; set; }
        string MenuButton2Text { get; set; }
        string MenuButton3Text { get; set; }
        void SetDefaults();
    }
}
