// Stand-in for the Xtreme SuiteControls type library (the TaskDialog ActiveX control's interfaces and enums).
// On Windows these come from the control's type library; here they are written from what AxTaskDialog calls.

namespace XtremeSuiteControls
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The TaskDialog control's dispatch interface.
    /// </summary>
    public interface _DTaskDialog
    {
        /// <summary>
        /// Both interfaces in this stub are plain .NET interfaces with no ComImport, Guid or DispId
        /// attributes; a type-library import marks each imported interface with ComImport and a
        /// Guid and gives every member of a dispatch interface a DispId.
        /// </summary>
        string WindowTitle { get; set; }
        string MainInstructionText { get; set; }
        string ContentText { get; set; }
        string ExpandedInformationText { get; set; }
        string FooterText { get; set; }
        int DialogWidth { get; set; }
        string VerificationText { get; set; }
        string ExpandedControlText { get; set; }
        string CollapsedControlText { get; set; }
        bool EnableHyperlinks { get; set; }
        bool AllowCancellation { get; set; }
        bool RelativePosition { get; set; }
        bool RtlLayout { get; set; }
        bool ExpandedByDefault { get; set; }
        bool ExpandFooterArea { get; set; }
        bool EnableCommandLinks { get; set; }
        int DefaultButton { get; set; }
        int DefaultRadioButton { get; set; }
        bool VerifyCheckState { get; set; }
        bool EnableCallbackTimer { get; set; }
        bool UseComCtl32 { get; set; }
        TaskDialogCommonButtons CommonButtons { get; set; }
        int ParentHwnd { get; set; }
        bool MessageBoxStyle { get; set; }
        TaskDialogIcon MainIcon { get; set; }
        int MainIconHandle { get; set; }
        TaskDialogIcon FooterIcon { get; set; }
        int FooterIconHandle { get; set; }
        int ProgressBarPos { get; set; }
        bool ShowCommandLinkIcons { get; set; }
        TaskDialogProgressBarStyle ProgressBarStyle { get; set; }
        string InputBoxText { get; set; }
        bool EnableMarkup { get; set; }

        int ShowDialog();
        void AddButton(string text, int id);
        void AddRadioButton(string text, int id);
        void Reset();
        void EnableRadioButton(int id, bool enable);
        void EnableButton(int id, bool enable);
        void ClickButton(int id);
        void ClickRadioButton(int id);
        void SetProgressBarRange(int min, int max);
        void StartProgressBarMarquee(bool startMarquee, int milliSeconds);
        void AddInputBox();
        bool CreateFromXML(string xmlString, string section, [Optional] object parameters);
        void AboutBox();
    }

    /// <summary>
    /// The TaskDialog control's event interface.
    /// </summary>
    public interface _DTaskDialogEvents
    {
        void ButtonClicked(int id, ref bool closeDialog);
        void HyperlinkClicked(string url);
        void RadioButtonClicked(int id);
        void VerificationClicked(bool checkState);
        void ExpandButtonClicked(bool expanded);
        void Timer(int milliseconds, ref bool reset);
        void Constructed();
        void InputBoxChanged();
    }

    [Flags]
    public enum TaskDialogCommonButtons
    {
        xtpTaskButtonOk = 1,
        xtpTaskButtonYes = 2,
        xtpTaskButtonNo = 4,
        xtpTaskButtonCancel = 8,
        xtpTaskButtonRetry = 16,
        xtpTaskButtonClose = 32
    }

    public enum TaskDialogIcon
    {
        xtpTaskIconNone = 0,
        xtpTaskIconWarning = -1,
        xtpTaskIconError = -2,
        xtpTaskIconInformation = -3,
        xtpTaskIconShield = -4
    }

    public enum TaskDialogProgressBarStyle
    {
        xtpTaskProgressBarNone = 0,
        xtpTaskProgressBarNormal = 1,
        xtpTaskProgressBarMarquee = 2
    }
}
