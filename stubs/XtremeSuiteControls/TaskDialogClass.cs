// Stand-in for the TaskDialog ActiveX control (CLSID 6beeb937-e5e4-4379-90a3-500e0636442f): a plain Windows Forms
// window built from what it is given, raising the control's events to the sink advised by ActiveXHost.Attach.

namespace XtremeSuiteControls
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Xml;

    [Guid("6beeb937-e5e4-4379-90a3-500e0636442f")]
    public class TaskDialogClass : _DTaskDialog
    {
        // The common buttons in the order they are shown, with the ids Windows returns for them.
        private static readonly Tuple<TaskDialogCommonButtons, string, int>[] commonButtons =
        {
            Tuple.Create(TaskDialogCommonButtons.xtpTaskButtonOk, "OK", 1),
            Tuple.Create(TaskDialogCommonButtons.xtpTaskButtonYes, "Yes", 6),
            Tuple.Create(TaskDialogCommonButtons.xtpTaskButtonNo, "No", 7),
            Tuple.Create(TaskDialogCommonButtons.xtpTaskButtonCancel, "Cancel", 2),
            Tuple.Create(TaskDialogCommonButtons.xtpTaskButtonRetry, "Retry", 4),
            Tuple.Create(TaskDialogCommonButtons.xtpTaskButtonClose, "Close", 8),
        };

        private _DTaskDialogEvents sink;
        private List<KeyValuePair<string, int>> buttons = new List<KeyValuePair<string, int>>();
        private List<KeyValuePair<string, int>> radioButtons = new List<KeyValuePair<string, int>>();
        private HashSet<int> disabledButtons = new HashSet<int>();
        private HashSet<int> disabledRadioButtons = new HashSet<int>();
        private bool inputBox;
        private int progressBarPos;
        private int progressBarMin;
        private int progressBarMax;
        private int marqueeSpeed;

        // While the dialog is shown.
        private Form form;
        private Dictionary<int, Button> buttonControls = new Dictionary<int, Button>();
        private Dictionary<int, RadioButton> radioButtonControls = new Dictionary<int, RadioButton>();
        private ProgressBar progressBar;
        private int result;

        public TaskDialogClass()
        {
            Reset();
        }

        public string WindowTitle { get; set; }
        public string MainInstructionText { get; set; }
        public string ContentText { get; set; }
        public string ExpandedInformationText { get; set; }
        public string FooterText { get; set; }
        public int DialogWidth { get; set; }
        public string VerificationText { get; set; }
        public string ExpandedControlText { get; set; }
        public string CollapsedControlText { get; set; }
        public bool EnableHyperlinks { get; set; }
        public bool AllowCancellation { get; set; }
        public bool RelativePosition { get; set; }
        public bool RtlLayout { get; set; }
        public bool ExpandedByDefault { get; set; }
        public bool ExpandFooterArea { get; set; }
        public bool EnableCommandLinks { get; set; }
        public int DefaultButton { get; set; }
        public int DefaultRadioButton { get; set; }
        public bool VerifyCheckState { get; set; }
        public bool EnableCallbackTimer { get; set; }
        public bool UseComCtl32 { get; set; }
        public TaskDialogCommonButtons CommonButtons { get; set; }
        public int ParentHwnd { get; set; }
        public bool MessageBoxStyle { get; set; }
        public TaskDialogIcon MainIcon { get; set; }
        public int MainIconHandle { get; set; }
        public TaskDialogIcon FooterIcon { get; set; }
        public int FooterIconHandle { get; set; }

        public int ProgressBarPos
        {
            get
            {
                return progressBar != null ? progressBar.Value : progressBarPos;
            }
            set
            {
                progressBarPos = value;
                UpdateProgressBar();
            }
        }

        public bool ShowCommandLinkIcons { get; set; }
        public TaskDialogProgressBarStyle ProgressBarStyle { get; set; }
        public string InputBoxText { get; set; }
        public bool EnableMarkup { get; set; }

        /// <summary>
        /// Connects the event sink, as IConnectionPoint.Advise does.
        /// </summary>
        public void Advise(_DTaskDialogEvents sink)
        {
            this.sink = sink;
        }

        /// <summary>
        /// This stub builds a Windows Forms window and never reads MainIcon, MainIconHandle,
        /// FooterIcon, FooterIconHandle, ParentHwnd, RelativePosition, EnableCommandLinks,
        /// ShowCommandLinkIcons, ExpandFooterArea, MessageBoxStyle, UseComCtl32 or EnableMarkup, so
        /// no main or footer icon is drawn, custom buttons stay plain push buttons and the window
        /// always centres on the screen; the Windows task dialog that these properties configure
        /// draws the main and footer icons, can show custom buttons as command links and can
        /// position itself relative to its parent window.
        /// </summary>
        public int ShowDialog()
        {
            // DialogWidth is taken here as the panel width in pixels, with 420 when it is 0 or
            // less; the Windows task dialog reads its width in dialog units and works out a width
            // of its own when given 0.
            int width = DialogWidth > 0 ? DialogWidth : 420;
            form = new Form();
            try
            {
                using (Timer timer = new Timer())
                {
                    form.Text = WindowTitle;
                    form.FormBorderStyle = FormBorderStyle.FixedDialog;
                    // In this stub only the close box follows AllowCancellation, and no
                    // CancelButton is ever set, so Escape does not close the window; the Windows
                    // task dialog lets Escape cancel it when cancellation is allowed or a Cancel
                    // button is shown.
                    form.ControlBox = AllowCancellation;
                    form.MinimizeBox = form.MaximizeBox = false;
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.AutoSize = true;
                    form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                    form.RightToLeft = RtlLayout ? RightToLeft.Yes : RightToLeft.No;
                    form.RightToLeftLayout = RtlLayout;
                    FlowLayoutPanel panel = new FlowLayoutPanel();
                    panel.FlowDirection = FlowDirection.TopDown;
                    panel.WrapContents = false;
                    panel.AutoSize = true;
                    panel.Padding = new Padding(10);
                    panel.MinimumSize = panel.MaximumSize = new Size(width, 0);
                    form.Controls.Add(panel);

                    AddLabel(panel, new Label(), MainInstructionText).Font = new Font(form.Font.FontFamily, 11, FontStyle.Bold);

                    // Each <A HREF="target">text</A> of the content shows as the link text, and its click raises HyperlinkClicked(target).
                    Regex hyperlink = new Regex("<A\\s+HREF=\"([^\"]*)\"\\s*>(.*?)</A>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    // Links are made only from ContentText here, so ExpandedInformationText and
                    // FooterText show any anchor markup as it stands; the Windows task dialog
                    // handles hyperlinks in the content, the expanded information and the footer
                    // alike.
                    LinkLabel content = AddLabel(panel, new LinkLabel(), EnableHyperlinks ? hyperlink.Replace(ContentText, "$2") : ContentText);
                    content.Links.Clear();
                    if (EnableHyperlinks)
                    {
                        int removed = 0;
                        foreach (Match link in hyperlink.Matches(ContentText))
                        {
                            content.Links.Add(link.Index - removed, link.Groups[2].Length, link.Groups[1].Value);
                            removed += link.Length - link.Groups[2].Length;
                        }
                        content.LinkClicked += (sender, e) => sink.HyperlinkClicked((string)e.Link.LinkData);
                    }

                    if (ExpandedInformationText != "")
                    {
                        Button toggle = new Button();
                        toggle.AutoSize = true;
                        panel.Controls.Add(toggle);
                        Label expandedInformation = AddLabel(panel, new Label(), ExpandedInformationText);
                        bool expanded = ExpandedByDefault;
                        Action showExpanded = delegate
                        {
                            expandedInformation.Visible = expanded;
                            toggle.Text = expanded ? (ExpandedControlText != "" ? ExpandedControlText : "Hide details")
                                : (CollapsedControlText != "" ? CollapsedControlText : "See details");
                        };
                        showExpanded();
                        toggle.Click += delegate
                        {
                            expanded = !expanded;
                            showExpanded();
                            sink.ExpandButtonClicked(expanded);
                        };
                    }

                    if (ProgressBarStyle != TaskDialogProgressBarStyle.xtpTaskProgressBarNone)
                    {
                        progressBar = new ProgressBar();
                        progressBar.Width = width - 30;
                        panel.Controls.Add(progressBar);
                        UpdateProgressBar();
                    }

                    foreach (KeyValuePair<string, int> radioButton in radioButtons)
                    {
                        int id = radioButton.Value;
                        RadioButton radio = new RadioButton();
                        radio.Text = radioButton.Key;
                        radio.AutoSize = true;
                        // A radio button starts checked only when its id equals
                        // DefaultRadioButton, so with no match none is checked; the Windows task
                        // dialog checks the first radio button in that case unless it is told to
                        // check none.
                        radio.Checked = id == DefaultRadioButton;
                        radio.Enabled = !disabledRadioButtons.Contains(id);
                        radio.CheckedChanged += delegate
                        {
                            if (radio.Checked)
                            {
                                sink.RadioButtonClicked(id);
                            }
                        };
                        radioButtonControls[id] = radio;
                        panel.Controls.Add(radio);
                    }

                    if (inputBox)
                    {
                        TextBox input = new TextBox();
                        input.Text = InputBoxText;
                        input.Width = width - 30;
                        input.TextChanged += delegate
                        {
                            InputBoxText = input.Text;
                            sink.InputBoxChanged();
                        };
                        panel.Controls.Add(input);
                    }

                    if (VerificationText != "")
                    {
                        CheckBox verification = new CheckBox();
                        verification.Text = VerificationText;
                        verification.AutoSize = true;
                        verification.Checked = VerifyCheckState;
                        verification.CheckedChanged += delegate
                        {
                            VerifyCheckState = verification.Checked;
                            sink.VerificationClicked(verification.Checked);
                        };
                        panel.Controls.Add(verification);
                    }

                    FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
                    buttonPanel.AutoSize = true;
                    buttonPanel.Anchor = AnchorStyles.Right;
                    List<KeyValuePair<string, int>> shownButtons = new List<KeyValuePair<string, int>>(buttons);
                    TaskDialogCommonButtons common = buttons.Count == 0 && CommonButtons == 0 ? TaskDialogCommonButtons.xtpTaskButtonOk : CommonButtons;
                    foreach (Tuple<TaskDialogCommonButtons, string, int> commonButton in commonButtons)
                    {
                        if ((common & commonButton.Item1) != 0)
                        {
                            shownButtons.Add(new KeyValuePair<string, int>(commonButton.Item2, commonButton.Item3));
                        }
                    }
                    foreach (KeyValuePair<string, int> shownButton in shownButtons)
                    {
                        int id = shownButton.Value;
                        Button button = new Button();
                        button.Text = shownButton.Key;
                        button.AutoSize = true;
                        button.Enabled = !disabledButtons.Contains(id);
                        button.Click += delegate { ClickButton(id); };
                        buttonControls[id] = button;
                        buttonPanel.Controls.Add(button);
                    }
                    panel.Controls.Add(buttonPanel);
                    Button defaultButton;
                    // When no shown button has the id DefaultButton, this stub sets no
                    // AcceptButton, so Enter picks nothing; the Windows task dialog makes the
                    // first button the default when the default id is 0 or matches no button.
                    if (buttonControls.TryGetValue(DefaultButton, out defaultButton))
                    {
                        form.AcceptButton = defaultButton;
                    }

                    AddLabel(panel, new Label(), FooterText);

                    Stopwatch elapsed = new Stopwatch();
                    timer.Interval = 200;
                    timer.Tick += delegate
                    {
                        bool reset = false;
                        sink.Timer((int)elapsed.ElapsedMilliseconds, ref reset);
                        if (reset)
                        {
                            elapsed.Restart();
                        }
                    };
                    form.Shown += delegate
                    {
                        elapsed.Start();
                        timer.Enabled = EnableCallbackTimer;
                        sink.Constructed();
                    };

                    result = 2; // IDCANCEL, when the window is closed with its close box
                    form.ShowDialog();
                    return result;
                }
            }
            finally
            {
                form.Dispose();
                form = null;
                progressBar = null;
                buttonControls.Clear();
                radioButtonControls.Clear();
            }
        }

        private static T AddLabel<T>(Control panel, T label, string text) where T : Label
        {
            label.Text = text;
            label.AutoSize = true;
            label.MaximumSize = new Size(panel.MaximumSize.Width - 30, 0);
            label.Visible = text != "";
            panel.Controls.Add(label);
            return label;
        }

        public void AddButton(string text, int id)
        {
            buttons.Add(new KeyValuePair<string, int>(text, id));
        }

        public void AddRadioButton(string text, int id)
        {
            radioButtons.Add(new KeyValuePair<string, int>(text, id));
        }

        public void Reset()
        {
            foreach (PropertyInfo property in typeof(_DTaskDialog).GetProperties())
            {
                property.SetValue(this, property.PropertyType == typeof(string) ? "" : Activator.CreateInstance(property.PropertyType));
            }
            buttons.Clear();
            radioButtons.Clear();
            disabledButtons.Clear();
            disabledRadioButtons.Clear();
            inputBox = false;
            progressBarMin = marqueeSpeed = 0;
            progressBarMax = 100;
        }

        public void EnableRadioButton(int id, bool enable)
        {
            Enable(disabledRadioButtons, radioButtonControls, id, enable);
        }

        public void EnableButton(int id, bool enable)
        {
            Enable(disabledButtons, buttonControls, id, enable);
        }

        private static void Enable<T>(HashSet<int> disabled, Dictionary<int, T> shown, int id, bool enable) where T : Control
        {
            if (enable)
            {
                disabled.Remove(id);
            }
            else
            {
                disabled.Add(id);
            }
            T control;
            if (shown.TryGetValue(id, out control))
            {
                control.Enabled = enable;
            }
        }

        public void ClickButton(int id)
        {
            if (form == null)
            {
                return;
            }
            bool closeDialog = true;
            sink.ButtonClicked(id, ref closeDialog);
            if (closeDialog)
            {
                result = id;
                form.Close();
            }
        }

        public void ClickRadioButton(int id)
        {
            RadioButton radio;
            if (radioButtonControls.TryGetValue(id, out radio))
            {
                radio.Checked = true;
            }
        }

        public void SetProgressBarRange(int min, int max)
        {
            progressBarMin = min;
            progressBarMax = max;
            UpdateProgressBar();
        }

        public void StartProgressBarMarquee(bool startMarquee, int milliSeconds)
        {
            ProgressBarStyle = startMarquee ? TaskDialogProgressBarStyle.xtpTaskProgressBarMarquee : TaskDialogProgressBarStyle.xtpTaskProgressBarNormal;
            marqueeSpeed = milliSeconds;
            UpdateProgressBar();
        }

        private void UpdateProgressBar()
        {
            if (progressBar == null)
            {
                return;
            }
            progressBar.Minimum = progressBarMin;
            progressBar.Maximum = progressBarMax;
            progressBar.Style = ProgressBarStyle == TaskDialogProgressBarStyle.xtpTaskProgressBarMarquee
                ? System.Windows.Forms.ProgressBarStyle.Marquee : System.Windows.Forms.ProgressBarStyle.Continuous;
            if (marqueeSpeed > 0)
            {
                progressBar.MarqueeAnimationSpeed = marqueeSpeed;
            }
            progressBar.Value = Math.Max(progressBarMin, Math.Min(progressBarMax, progressBarPos));
        }

        public void AddInputBox()
        {
            inputBox = true;
        }

        /// <summary>
        /// Loads the dialog from the element Dialog whose Name is section, anywhere in the XML, for example:
        /// <![CDATA[
        /// <Dialogs>
        ///   <Dialog Name="Save">
        ///     <WindowTitle>Editor</WindowTitle>
        ///     <MainInstructionText>Save changes to {0}?</MainInstructionText>
        ///     <CommonButtons>xtpTaskButtonCancel</CommonButtons>
        ///     <EnableHyperlinks>true</EnableHyperlinks>
        ///     <Button Id="100">Save</Button>
        ///     <RadioButton Id="10">Keep a backup</RadioButton>
        ///     <InputBox/>
        ///   </Dialog>
        /// </Dialogs>
        /// ]]>
        /// An element named after a property sets it; {0}, {1}, ... in the texts are filled from parameters, an array of
        /// values or one value. Returns false, leaving the dialog as it was, when the XML does not parse or has no such section.
        /// </summary>
        public bool CreateFromXML(string xmlString, string section, [Optional] object parameters)
        {
            object[] values = parameters == null || parameters == Missing.Value ? null : parameters as object[] ?? new[] { parameters };
            List<Action> load = new List<Action>();
            try
            {
                XmlDocument document = new XmlDocument();
                document.LoadXml(xmlString);
                XmlElement dialog = document.GetElementsByTagName("Dialog").Cast<XmlElement>().FirstOrDefault(e => e.GetAttribute("Name") == section);
                if (dialog == null)
                {
                    return false;
                }
                foreach (XmlElement element in dialog.ChildNodes.OfType<XmlElement>())
                {
                    string text = values == null ? element.InnerText : string.Format(CultureInfo.InvariantCulture, element.InnerText, values);
                    int id = element.HasAttribute("Id") ? int.Parse(element.GetAttribute("Id"), CultureInfo.InvariantCulture) : 0;
                    if (element.Name == "Button")
                    {
                        load.Add(() => AddButton(text, id));
                    }
                    else if (element.Name == "RadioButton")
                    {
                        load.Add(() => AddRadioButton(text, id));
                    }
                    else if (element.Name == "InputBox")
                    {
                        load.Add(AddInputBox);
                    }
                    else
                    {
                        PropertyInfo property = typeof(_DTaskDialog).GetProperty(element.Name);
                        if (property == null)
                        {
                            throw new FormatException("No such property: " + element.Name);
                        }
                        Type type = property.PropertyType;
                        object value = type == typeof(string) ? text
                            : type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text.Trim(), type, CultureInfo.InvariantCulture);
                        load.Add(() => property.SetValue(this, value));
                    }
                }
            }
            catch (Exception e) when (e is XmlException || e is FormatException || e is ArgumentException || e is OverflowException)
            {
                return false;
            }
            Reset();
            load.ForEach(action => action());
            return true;
        }

        public void AboutBox()
        {
            // This stub only shows a message box naming itself and its assembly version, in place
            // of the control's own about box.
            MessageBox.Show("TaskDialog stand-in of the XtremeSuiteControls stubs, version " + GetType().Assembly.GetName().Version, "About TaskDialog");
        }
    }
}
