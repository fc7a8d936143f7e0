#pragma warning disable 1591

namespace AxXtremeSuiteControls
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using XtremeSuiteControls;

    /// <summary>
    /// AxTaskDialog control wrapper class that handles ActiveX events as .Net events.
    /// </summary>
    [DefaultEvent("ButtonClicked")]
    [DesignTimeVisible(true)]
    [AxHost.Clsid("{6beeb937-e5e4-4379-90a3-500e0636442f}")]
    public class AxTaskDialog : AxHost
    {
        #region Managed Interop Members
        /// <summary>
        /// The COM interface of the hosted control. It stays null until AttachInterfaces succeeds.
        /// Every property and method below checks it first and throws InvalidActiveXStateException
        /// instead of calling into a control that is not there.
        /// </summary>
        private _DTaskDialog ocx;

        /// <summary>
        /// This is the sink object handed to the connection point in CreateSink. Keeping it in a
        /// field holds a reference to it for as long as the connection exists.
        /// </summary>
        AxTaskDialogEventMulticaster eventMulticaster;

        /// <summary>
        /// Connection cookie for the event sink. It is assigned only once CreateSink gets past
        /// creating the connection point, and DetachSink disconnects through it.
        /// </summary>
        AxHost.ConnectionPointCookie cookie;
        #endregion

        #region Constructor

        /// <summary>
        /// AxTaskDialog Control Constructor
        /// </summary>
        public AxTaskDialog()
            : base("6beeb937-e5e4-4379-90a3-500e0636442f")
        {
            // Registers AboutBox as the handler AxHost calls for the control's About request.
            // AboutBox throws while ocx is null, so the delegate only works after the control has
            // been attached.
            SetAboutBoxDelegate(new AboutBoxDelegate(this.AboutBox));
        }
        #endregion

        #region Implements Properties

        /// <summary>
        /// Gets or sets the TaskDialog Window title.
        /// </summary>
        [DispId(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string WindowTitle
        {
            // Every property in this region follows the same pattern. When ocx is null, it throws
            // InvalidActiveXStateException naming the property and whether a get or a set was
            // attempted. Otherwise it forwards straight to the COM object, with no caching or
            // validation on the managed side. The properties are marked Hidden for designer
            // serialization, so designer-generated code does not write them. They have to be
            // assigned at run time, after the control has been created.
            get
            {
                if (ocx == null)
                {
                    // The exception reports this string as the failing member. When this block is
                    // copied for a new property, the string must be changed to match.
                    throw new AxHost.InvalidActiveXStateException("WindowTitle",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.WindowTitle;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WindowTitle",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Null and empty strings are passed through unchanged. How the dialog treats them
                // is decided by the control.
                ocx.WindowTitle = value;
            }
        }

        /// <summary>
        /// Gets or sets the TaskDialog Main Instruction.
        /// </summary>
        [DispId(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string MainInstructionText
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MainInstructionText",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MainInstructionText;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MainInstructionText",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MainInstructionText = value;
            }
        }

        /// <summary>
        /// Gets or sets the TaskDialog content text.
        /// </summary>
        [DispId(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ContentText
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ContentText",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ContentText;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ContentText",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ContentText = value;
            }
        }

        /// <summary>
        /// Gets or sets the TaskDialog expanded information text.
        /// </summary>
        [DispId(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ExpandedInformationText
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ExpandedInformationText",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ExpandedInformationText;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ExpandedInformationText",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ExpandedInformationText = value;
            }
        }

        /// <summary>
        /// Gets or sets the TaskDialog footer text.
        /// </summary>
        [DispId(5)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string FooterText
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FooterText",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.FooterText;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FooterText",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.FooterText = value;
            }
        }

        /// <summary>
        /// Gets or sets the TaskDialog width
        /// </summary>
        [DispId(6)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DialogWidth
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DialogWidth",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returns whatever width the control holds. The wrapper never converts or scales
                // it.
                return ocx.DialogWidth;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DialogWidth",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                // There is no range check here, so zero or negative widths reach the control as
                // given.
                ocx.DialogWidth = value;
            }
        }

        /// <summary>
        /// Gets or sets the verification CheckBox text.
        /// </summary>
        [DispId(7)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string VerificationText
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VerificationText",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VerificationText;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VerificationText",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.VerificationText = value;
            }
        }

        /// <summary>
        /// Gets or sets the TaskDialog expanded context text displayed on the expandable button.
        /// </summary>
        [DispId(8)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ExpandedControlText
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ExpandedControlText",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ExpandedControlText;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ExpandedControlText",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ExpandedControlText = value;
            }
        }

        /// <summary>
        /// Gets or sets the Expandable control text displayed on the Expandable button. 
        /// </summary>
        [DispId(9)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string CollapsedControlText
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CollapsedControlText",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CollapsedControlText;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CollapsedControlText",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CollapsedControlText = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the content text should be parsed for hyperlinks.
        /// When TRUE, the hyperlinks used should be of the form <A HREF="executablestring">Hyperlink Text</A>. 
        /// For such links a HyperlinkClicked event is generated.
        /// </summary>
        [DispId(10)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool EnableHyperlinks
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableHyperlinks",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Only the flag is forwarded. The hyperlink text itself lives in ContentText, and
                // clicks arrive through the HyperlinkClicked event.
                return ocx.EnableHyperlinks;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableHyperlinks",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.EnableHyperlinks = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the allow cancellation.  ie: Show a Cancel button in the dialog.
        /// </summary>
        [DispId(11)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowCancellation
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AllowCancellation",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AllowCancellation;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AllowCancellation",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AllowCancellation = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the TaskDialog is contextual. ie: is started from an application with a valid hwnd.
        /// </summary>
        [DispId(12)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool RelativePosition
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RelativePosition",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.RelativePosition;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RelativePosition",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.RelativePosition = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the TaskDialog right to left layout.
        /// </summary>
        [DispId(13)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool RtlLayout
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RtlLayout",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.RtlLayout;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RtlLayout",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.RtlLayout = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the expandable text area is expanded when TaskDialog is first opened.
        /// </summary>
        [DispId(14)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ExpandedByDefault
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ExpandedByDefault",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ExpandedByDefault;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ExpandedByDefault",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ExpandedByDefault = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the footer area is attach to the bottom of the expandable text area. 
        /// FALSE indicates that the footer area text is immediately below the main text of the dialog.
        /// </summary>
        [DispId(15)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ExpandFooterArea
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ExpandFooterArea",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ExpandFooterArea;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ExpandFooterArea",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ExpandFooterArea = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the TaskDialog buttons are native CCommandLink buttons with supplied labels and icons.
        /// </summary>
        [DispId(16)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool EnableCommandLinks
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableCommandLinks",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.EnableCommandLinks;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableCommandLinks",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.EnableCommandLinks = value;
            }
        }

        /// <summary>
        /// Gets or sets the default button.
        /// </summary>
        [DispId(17)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DefaultButton
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DefaultButton",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The value is a button id, read back as the control stores it.
                return ocx.DefaultButton;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DefaultButton",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The id is not checked against the ids given to AddButton. An id that was never
                // added still goes to the control unchanged.
                ocx.DefaultButton = value;
            }
        }

        /// <summary>
        /// Gets or sets the default radio button.
        /// </summary>
        [DispId(18)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DefaultRadioButton
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DefaultRadioButton",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DefaultRadioButton;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DefaultRadioButton",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                // As with DefaultButton, the id is not checked against the ids given to
                // AddRadioButton.
                ocx.DefaultRadioButton = value;
            }
        }


        /// <summary>
        /// Gets or sets a value indicating whether verification CheckBox is checked.
        /// </summary>
        [DispId(19)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool VerifyCheckState
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VerifyCheckState",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VerifyCheckState;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VerifyCheckState",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Setting this only changes the stored check state. The wrapper raises no
                // VerificationClicked event for a programmatic change.
                ocx.VerifyCheckState = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to enable timer.
        /// </summary>
        [DispId(20)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool EnableCallbackTimer
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableCallbackTimer",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.EnableCallbackTimer;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableCallbackTimer",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Timer events reach subscribers only if CreateSink connected the event sink.
                // Turning this on has no visible effect when the connection failed.
                ocx.EnableCallbackTimer = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to enable the comctl32.dll for task dialog.  If comctl32.dll version &lt; 6 then
        /// will use MessageBox.
        /// </summary>
        [DispId(21)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool UseComCtl32
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UseComCtl32",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.UseComCtl32;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UseComCtl32",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Only the flag is forwarded. Choosing between the task dialog and a message box
                // is left to the control.
                ocx.UseComCtl32 = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the TaskDialogCommonbutton.
        /// </summary>
        [DispId(22)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual XtremeSuiteControls.TaskDialogCommonButtons CommonButtons
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CommonButtons",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CommonButtons;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CommonButtons",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                // CommonButtons is an enum from the control's type library. Combined values are
                // passed through exactly as given.
                ocx.CommonButtons = value;
            }
        }

        /// <summary>
        /// Gets or sets a windows handle to parent window.
        /// </summary>
        [DispId(23)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("System.Int32")]
        public virtual int ParentHwnd
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ParentHwnd",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The window handle travels across the COM boundary as a 32-bit int, as
                // ComAliasName records. A managed handle has to be converted to int before it is
                // assigned, for example with IntPtr.ToInt32. That call throws OverflowException
                // when the handle value does not fit in 32 bits.
                return ocx.ParentHwnd;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ParentHwnd",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Browsable(false) keeps this out of the property grid, so it can only be set in
                // code.
                ocx.ParentHwnd = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show in MessageBox style even if comctl32 has not been disabled.
        /// </summary>
        [DispId(24)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool MessageBoxStyle
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MessageBoxStyle",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MessageBoxStyle;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MessageBoxStyle",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MessageBoxStyle = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating what image will be used as the main icon in the TaskDialog.
        /// </summary>
        [DispId(25)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual XtremeSuiteControls.TaskDialogIcon MainIcon
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MainIcon",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MainIcon;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MainIcon",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MainIcon = value;
            }
        }

        /// <summary>
        /// Gets or sets a Handle for the main Icon to be used in the TaskDialog.
        /// </summary>
        [DispId(26)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [ComAliasName("System.Int32")]
        public virtual int MainIconHandle
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MainIconHandle",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The icon handle is exchanged as a 32-bit int, in the same form as ParentHwnd.
                return ocx.MainIconHandle;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MainIconHandle",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The handle is stored by the control. The wrapper does not take ownership of it
                // or release it.
                ocx.MainIconHandle = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating what image will be used as the footer icon in the TaskDialog.
        /// </summary>
        [DispId(27)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual XtremeSuiteControls.TaskDialogIcon FooterIcon
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FooterIcon",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.FooterIcon;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FooterIcon",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                // This uses the fully qualified attribute name, but it has the same effect as the
                // Hidden setting on the other properties.
                ocx.FooterIcon = value;
            }
        }

        /// <summary>
        /// Gets or sets a Handle for the footer Icon to be used in the TaskDialog.
        /// </summary>
        [DispId(28)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [ComAliasName("System.Int32")]
        public virtual int FooterIconHandle
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FooterIconHandle",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.FooterIconHandle;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FooterIconHandle",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The footer icon handle is passed as an int, just like MainIconHandle, and is
                // likewise not owned or released here.
                ocx.FooterIconHandle = value;
            }
        }

        /// <summary>
        /// Gets or sets the TaskDialog progress bar current position.
        /// </summary>
        [DispId(29)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ProgressBarPos
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ProgressBarPos",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The position is read back in the units set by SetProgressBarRange. For example,
                // with a range of 0 to 200, a value of 50 means a quarter of the bar.
                return ocx.ProgressBarPos;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ProgressBarPos",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                // No clamping is done here. A value outside the current range goes to the control
                // as given.
                ocx.ProgressBarPos = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show icons on command links.
        /// </summary>
        [DispId(30)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowCommandLinkIcons
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ShowCommandLinkIcons",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowCommandLinkIcons;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ShowCommandLinkIcons",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowCommandLinkIcons = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the ProgressBarStyle.
        /// </summary>
        [DispId(31)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual XtremeSuiteControls.TaskDialogProgressBarStyle ProgressBarStyle
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ProgressBarStyle",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ProgressBarStyle;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ProgressBarStyle",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                // ProgressBarStyle and StartProgressBarMarquee both act on the same bar. This
                // setter changes only the stored style.
                ocx.ProgressBarStyle = value;
            }
        }

        /// <summary>
        /// Gets or sets the TaskDialog input box text.
        /// </summary>
        [DispId(32)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string InputBoxText
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("InputBoxText",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.InputBoxText;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("InputBoxText",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The text is forwarded whether or not AddInputBox has been called.
                ocx.InputBoxText = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to enable markup.
        /// </summary>
        [DispId(50)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool EnableMarkup
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableMarkup",
                       AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // EnableMarkup carries dispatch id 50, while the other properties run from 1 to
                // 32. The id mirrors the control's own numbering, so it should not be renumbered
                // to close the gap.
                return ocx.EnableMarkup;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableMarkup",
                       AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.EnableMarkup = value;
            }
        }
        #endregion

        #region Event Declarations
        /// <summary>
        /// Occurs when a button is clicked
        /// </summary>
        public event _DTaskDialogEvents_ButtonClickedEventHandler ButtonClicked;

        /// <summary>
        /// Occurs when a hyperlink is clicked
        /// </summary>
        public event _DTaskDialogEvents_HyperlinkClickedEventHandler HyperlinkClicked;

        /// <summary>
        /// Occurs when a radio button is clicked
        /// </summary>
        public event _DTaskDialogEvents_RadioButtonClickedEventHandler RadioButtonClicked;

        /// <summary>
        /// Occurs when a verification check box button is clicked
        /// </summary>
        public event _DTaskDialogEvents_VerificationClickedEventHandler VerificationClicked;

        /// <summary>
        /// Occurs when a expand button button is clicked
        /// </summary>
        public event _DTaskDialogEvents_ExpandButtonClickedEventHandler ExpandButtonClicked;

        /// <summary>
        /// Occurs when a timer event invokes
        /// </summary>
        public event _DTaskDialogEvents_TimerEventHandler Timer;

        /// <summary>
        /// Occurs when an object has been constructed
        /// </summary>
        public event EventHandler Constructed;

        /// <summary>
        /// Occurs when a the input change event invokes
        /// </summary>
        public event EventHandler InputBoxChanged;
        #endregion

        #region Implements Methods

        /// <summary>
        /// Creates and shows the TaskDialog.
        /// </summary>
        public virtual int ShowDialog()
        {
            // Methods use ActiveXInvokeKind.MethodInvoke in the exception, whereas properties use
            // PropertyGet and PropertySet.
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowDialog",
                   AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The control's result is returned as a plain int, with no translation into a managed
            // enum.
            return ocx.ShowDialog();
        }

        /// <summary>
        /// Adds a button to the TaskDialog
        /// </summary>
        public virtual void AddButton(string text, int id)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddButton",
                   AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Ids are not checked for duplicates on the managed side. Adding the same id twice is
            // left to the control.
            ocx.AddButton(text, id);
        }

        /// <summary>
        /// Adds a radio button to the TaskDialog
        /// </summary>
        public virtual void AddRadioButton(string text, int id)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddRadioButton",
                   AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Radio button ids get the same treatment as AddButton ids. They are not tracked or
            // checked for duplicates here.
            ocx.AddRadioButton(text, id);
        }

        /// <summary>
        /// Resets the TaskDialog controls
        /// </summary>
        public virtual void Reset()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Reset",
                   AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The wrapper holds no dialog state of its own, so nothing managed is cleared here.
            // Event subscriptions stay in place.
            ocx.Reset();
        }

        /// <summary>
        /// Enables or Disables a radio button in the TaskDialog
        /// </summary>
        public virtual void EnableRadioButton(int id, bool enable)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EnableRadioButton",
                   AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The id goes through unchecked. Whether an unknown id is ignored or rejected depends
            // on the control.
            ocx.EnableRadioButton(id, enable);
        }


        /// <summary>
        /// Enables or Disables a button in the TaskDialog
        /// </summary>
        public virtual void EnableButton(int id, bool enable)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EnableButton",
                   AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.EnableButton(id, enable);
        }

        /// <summary>
        /// Clicks or programmaticaly creates a mouse click on the button with the ID specified
        /// </summary>
        public virtual void ClickButton(int id)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ClickButton",
                   AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The click is simulated inside the control. Any ButtonClicked event reaches
            // subscribers through the sink like a real click, and only if the sink is connected.
            ocx.ClickButton(id);
        }

        /// <summary>
        /// Checks or programmaticaly selects the radio button with the ID specified
        /// </summary>
        public virtual void ClickRadioButton(int id)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ClickRadioButton",
                   AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ClickRadioButton(id);
        }


        /// <summary>
        ///  Set progress bar range
        /// </summary>
        public virtual void SetProgressBarRange(int min, int max)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetProgressBarRange",
                   AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // min and max are forwarded as given. There is no check here that min is below max.
            ocx.SetProgressBarRange(min, max);
        }


        /// <summary>
        /// Sets the progress bar to marquee or stops it
        /// </summary>
        public virtual void StartProgressBarMarquee(bool startMarquee, int milliSeconds)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("StartProgressBarMarquee",
                   AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Both arguments are always passed, even when startMarquee is false and the interval
            // may not matter.
            ocx.StartProgressBarMarquee(startMarquee, milliSeconds);
        }

        /// <summary>
        /// Adds an input box to the TaskDialog.
        /// </summary>
        public virtual void AddInputBox()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddInputBox",
                   AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AddInputBox();
        }

        /// <summary>
        /// Loads the TaskDialog from an XML string.
        /// </summary>
        public virtual bool CreateFromXML(string xmlString, string section)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CreateFromXML",
                   AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This overload calls through reflection so that Missing.Value can fill the third
            // argument. COM interop passes Missing.Value as an omitted optional parameter, which
            // lets the control use its own default for the format parameters.
            MethodInfo method = typeof(_DTaskDialog).GetMethod("CreateFromXML");
            // Because the call goes through MethodInfo.Invoke, an exception raised by the control
            // arrives wrapped in TargetInvocationException. The three-argument overload, by
            // contrast, surfaces the exception directly. The boxed result is unboxed to bool.
            return (bool)method.Invoke(ocx, new object[] { xmlString, section, Missing.Value });
        }

        /// <summary>
        /// Loads the TaskDialog from an XML string with optional format parameters.
        /// </summary>
        public virtual bool CreateFromXML(string xmlString, string section, object parameters)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CreateFromXML",
                   AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // parameters is passed as given. A null here reaches the control as a null value
            // rather than as an omitted argument, which differs from the two-argument overload.
            return ocx.CreateFromXML(xmlString, section, parameters);
        }




        /// <summary>
        /// Invokes the Details dialog box of the control, and allows you to view version and licensing information.
        /// </summary>
        public virtual void AboutBox()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox",
                   AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // This is the same member that the delegate registered in the constructor calls.
            ocx.AboutBox();
        }
        #endregion

        #region Interop Overridable Methods

        /// <summary>
        /// When overridden in a derived class, creates the connection point.
        /// </summary>
        protected override void CreateSink()
        {
            // Any exception while building the sink or connecting it is swallowed. The control
            // then still works for properties and methods, but none of the events below ever fire
            // and no error is reported.
            try
            {
                // Create the Event Binder for this control.
                this.eventMulticaster = new AxTaskDialogEventMulticaster(this);

                // Hook up the Events from inside the OCX
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(_DTaskDialogEvents));

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Detaches and releases a reference to the connection point.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // If CreateSink failed before the cookie was assigned, the cookie is null here.
                // The resulting exception is caught like any other, so detaching never throws.
                this.cookie.Disconnect();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// When overridden in a derived class, creates the managed interfaces to the control.
        /// </summary>
        protected override void AttachInterfaces()
        {
            // If GetOcx fails, or the object does not implement _DTaskDialog, the failed cast is
            // swallowed and ocx stays null. The first property or method used afterwards then
            // throws InvalidActiveXStateException.
            try
            {
                // Get the actual runtime class from the ActiveX Host.
                this.ocx = (_DTaskDialog)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }


        #endregion

        #region Event processing methods

        /// <summary>
        /// RaiseEvent_ButtonClicked
        /// </summary>
        internal void RaiseOnButtonClicked(object sender, _DTaskDialogEvents_ButtonClickedEvent e)
        {
            // These methods are called by the event multicaster when the COM control fires an
            // event. With no subscribers, the event is dropped silently. The sender is passed on
            // as received rather than replaced with this control.
            if (ButtonClicked != null)
            {
                // Handlers run synchronously on the thread that delivered the COM event. An
                // exception in a handler propagates back into that call.
                ButtonClicked(sender, e);
            }
        }

        /// <summary>
        /// RaiseEvent_HyperlinkClicked
        /// </summary>
        internal void RaiseOnHyperlinkClicked(object sender, _DTaskDialogEvents_HyperlinkClickedEvent e)
        {
            if (HyperlinkClicked != null)
            {
                HyperlinkClicked(sender, e);
            }
        }

        /// <summary>
        /// RaiseEvent_RadioButtonClicked
        /// </summary>
        internal void RaiseOnRadioButtonClicked(object sender, _DTaskDialogEvents_RadioButtonClickedEvent e)
        {
            if (RadioButtonClicked != null)
            {
                RadioButtonClicked(sender, e);
            }
        }

        /// <summary>
        /// RaiseEvent_VerificationClicked
        /// </summary>
        internal void RaiseOnVerificationClicked(object sender, _DTaskDialogEvents_VerificationClickedEvent e)
        {
            if (VerificationClicked != null)
            {
                VerificationClicked(sender, e);
            }
        }

        /// <summary>
        /// RaiseEvent_ExpandButtonClicked
        /// </summary>
        internal void RaiseOnExpandButtonClicked(object sender, _DTaskDialogEvents_ExpandButtonClickedEvent e)
        {
            if (ExpandButtonClicked != null)
            {
                ExpandButtonClicked(sender, e);
            }
        }

        /// <summary>
        /// RaiseEvent_Timer
        /// </summary>
        internal void RaiseOnTimer(object sender, _DTaskDialogEvents_TimerEvent e)
        {
            if (Timer != null)
            {
                Timer(sender, e);
            }
        }

        /// <summary>
        /// RaiseEvent_Constructed
        /// </summary>
        internal void RaiseOnConstructed(object sender, EventArgs e)
        {
            // Constructed and InputBoxChanged carry plain EventArgs, so subscribers receive no
            // data from the control with them.
            if (Constructed != null)
            {
                Constructed(sender, e);
            }
        }

        /// <summary>
        /// RaiseEvent_InputBoxChanged
        /// </summary>
        internal void RaiseOnInputBoxChanged(object sender, EventArgs e)
        {
            if (InputBoxChanged != null)
            {
                // To read the new text, subscribers query InputBoxText, since the event arguments
                // carry none.
                InputBoxChanged(sender, e);
            }
        }

        #endregion
    }
}
