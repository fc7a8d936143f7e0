// Stand-in for the TaskDialog ActiveX control (CLSID 6beeb937-e5e4-4379-90a3-500e0636442f): a plain Windows Forms
// window built from what it is given, raising the control's events to the sink advised by ActiveXHost.Attach.

namespace XtremeSuiteControls
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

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

        // While the dialog is shown.
        private Form form;
        private Dictionary<int, Button> buttonControls = new Dictionary<int, Button>();
        private Dictionary<int, RadioButton> radioButtonControls = new Dictionary<int, RadioButton>();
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
        public int ProgressBarPos { get; set; }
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

        public int ShowDialog()
        {
            int width = DialogWidth > 0 ? DialogWidth : 420;
            form = new Form();
            try
            {
                using (Timer timer = new Timer())
                {
                    form.Text = WindowTitle;
                    form.FormBorderStyle = FormBorderStyle.FixedDialog;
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

                    AddLabel(panel, MainInstructionText).Font = new Font(form.Font.FontFamily, 11, FontStyle.Bold);
                    AddLabel(panel, ContentText);

                    foreach (KeyValuePair<string, int> radioButton in radioButtons)
                    {
                        int id = radioButton.Value;
                        RadioButton radio = new RadioButton();
                        radio.Text = radioButton.Key;
                        radio.AutoSize = true;
                        radio.Checked = id == DefaultRadioButton;
                        radio.Enabled = !disabledRadioButtons.Contains(id);
                        radio.CheckedChanged += delegate
                        {
                            if (radio.Checked && sink != null)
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
                            if (sink != null)
                            {
                                sink.InputBoxChanged();
                            }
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
                            if (sink != null)
                            {
                                sink.VerificationClicked(verification.Checked);
                            }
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
                    if (buttonControls.TryGetValue(DefaultButton, out defaultButton))
                    {
                        form.AcceptButton = defaultButton;
                    }

                    AddLabel(panel, FooterText);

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
                        timer.Enabled = EnableCallbackTimer && sink != null;
                        if (sink != null)
                        {
                            sink.Constructed();
                        }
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
                buttonControls.Clear();
                radioButtonControls.Clear();
            }
        }

        private static Label AddLabel(Control panel, string text)
        {
            Label label = new Label();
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
            if (sink != null)
            {
                sink.ButtonClicked(id, ref closeDialog);
            }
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
            throw new NotImplementedException();
        }

        public void StartProgressBarMarquee(bool startMarquee, int milliSeconds)
        {
            throw new NotImplementedException();
        }

        public void AddInputBox()
        {
            inputBox = true;
        }

        public bool CreateFromXML(string xMLString, string section, [Optional] object parameters)
        {
            throw new NotImplementedException();
        }

        public void AboutBox()
        {
            throw new NotImplementedException();
        }
    }
}
