/*
 * xUnit tests for an ActiveX-hosted task dialog wrapper, covering property round-trips, Reset,
 * modal display, button, radio and timer events, XML loading and progress-bar clamping. Every test
 * starts from a freshly attached control returned by Attached. Tests that show the dialog do their
 * clicking inside the Constructed or Timer handler, because ShowDialog blocks until a click closes
 * the dialog. Values seen in handlers are copied into locals and asserted after ShowDialog
 * returns.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AxXtremeSuiteControls;
using XtremeSuiteControls;
using Xunit;

namespace AxInterop.Tests
{
    public class TaskDialogTests
    {
        /// <summary>
        /// Every test gets its dialog from here, so each starts with a new instance that is
        /// attached before any property is set.
        /// </summary>
        private static AxTaskDialog Attached()
        {
            AxTaskDialog taskDialog = new AxTaskDialog();
            ActiveXHost.Attach(taskDialog);
            return taskDialog;
        }

        [Fact]
        public void PropertiesReadBackAndResetClearsThem()
        {
            AxTaskDialog taskDialog = Attached();
            taskDialog.WindowTitle = "Title";
            taskDialog.AllowCancellation = true;
            taskDialog.DialogWidth = 300;
            taskDialog.CommonButtons = TaskDialogCommonButtons.xtpTaskButtonYes | TaskDialogCommonButtons.xtpTaskButtonNo;
            Assert.Equal("Title", taskDialog.WindowTitle);
            Assert.True(taskDialog.AllowCancellation);
            Assert.Equal(300, taskDialog.DialogWidth);
            Assert.Equal(TaskDialogCommonButtons.xtpTaskButtonYes | TaskDialogCommonButtons.xtpTaskButtonNo, taskDialog.CommonButtons);

            // After Reset, strings read back empty, flags false, and numbers and the button mask
            // zero, as the asserts below check.
            taskDialog.Reset();
            Assert.Equal("", taskDialog.WindowTitle);
            Assert.False(taskDialog.AllowCancellation);
            Assert.Equal(0, taskDialog.DialogWidth);
            Assert.Equal((TaskDialogCommonButtons)0, taskDialog.CommonButtons);
        }

        [Fact]
        public void ShowDialogReturnsTheClickedButtonUnlessAHandlerKeepsItOpen()
        {
            AxTaskDialog taskDialog = Attached();
            taskDialog.AddButton("First", 101);
            taskDialog.AddButton("Second", 102);
            taskDialog.CommonButtons = TaskDialogCommonButtons.xtpTaskButtonCancel;
            List<int> clicked = new List<int>();
            string[] shown = null;
            // Each clicked id is recorded, but closeDialog is false only for 101. Clicking 101
            // therefore leaves the dialog open, and 102 closes it. So ShowDialog returns 102 while
            // both ids are logged.
            taskDialog.ButtonClicked += (s, e) => { clicked.Add(e.id); e.closeDialog = e.id != 101; };
            taskDialog.Constructed += (s, e) =>
            {
                // Captions are read from the single FlowLayoutPanel under the first control of the
                // last open form. The expected order puts custom buttons first, in the order
                // added, then the common Cancel button.
                shown = Application.OpenForms.Cast<Form>().Last().Controls[0].Controls.OfType<FlowLayoutPanel>()
                    .Single().Controls.Cast<Control>().Select(c => c.Text).ToArray();
                taskDialog.ClickButton(101);
                taskDialog.ClickButton(102);
            };

            Assert.Equal(102, taskDialog.ShowDialog());
            Assert.Equal(new[] { "First", "Second", "Cancel" }, shown);
            Assert.Equal(new[] { 101, 102 }, clicked);
        }

        [Fact]
        public void RadioButtonAndTimerEventsReachTheHandlers()
        {
            AxTaskDialog taskDialog = Attached();
            taskDialog.AddRadioButton("One", 11);
            taskDialog.AddRadioButton("Two", 12);
            taskDialog.EnableCallbackTimer = true;
            List<int> radioClicked = new List<int>();
            int timerMilliseconds = -1;
            taskDialog.RadioButtonClicked += (s, e) => radioClicked.Add(e.id);
            // The radio click is made once the dialog exists. The timer handler then closes it
            // with id 1, which is what ShowDialog must return.
            taskDialog.Constructed += (s, e) => taskDialog.ClickRadioButton(12);
            taskDialog.Timer += (s, e) => { timerMilliseconds = e.milliseconds; taskDialog.ClickButton(1); };

            Assert.Equal(1, taskDialog.ShowDialog());
            Assert.Equal(new[] { 12 }, radioClicked);
            // The first tick reported must carry at least 150 elapsed milliseconds.
            Assert.True(timerMilliseconds >= 150, "Timer came after " + timerMilliseconds + " ms");
        }

        /// <summary>
        /// Two dialogs are present, so loading by name must pick Save and ignore Other. The {0} in
        /// the title is a placeholder filled from the parameter array.
        /// </summary>
        private const string Xml = @"<Dialogs>
  <Dialog Name=""Other""><WindowTitle>Other</WindowTitle></Dialog>
  <Dialog Name=""Save"">
    <WindowTitle>Save {0}</WindowTitle>
    <DialogWidth>350</DialogWidth>
    <AllowCancellation>true</AllowCancellation>
    <CommonButtons>xtpTaskButtonCancel</CommonButtons>
    <Button Id=""100"">Save</Button>
    <RadioButton Id=""10"">Keep a backup</RadioButton>
  </Dialog>
</Dialogs>";

        [Fact]
        public void CreateFromXmlResetsAndLoadsTheSection()
        {
            AxTaskDialog taskDialog = Attached();
            taskDialog.FooterText = "Before";
            // FooterText was set before loading yet reads empty afterwards, showing that the load
            // resets the dialog first.
            Assert.True(taskDialog.CreateFromXML(Xml, "Save"));
            Assert.Equal("Save {0}", taskDialog.WindowTitle);
            Assert.Equal("", taskDialog.FooterText);
            Assert.Equal(350, taskDialog.DialogWidth);
            Assert.True(taskDialog.AllowCancellation);
            Assert.Equal(TaskDialogCommonButtons.xtpTaskButtonCancel, taskDialog.CommonButtons);

            int radioClicked = 0;
            taskDialog.RadioButtonClicked += (s, e) => radioClicked = e.id;
            // Ids 10 and 100 come from the XML's RadioButton and Button elements, so these clicks
            // prove those elements were loaded.
            taskDialog.Constructed += (s, e) => { taskDialog.ClickRadioButton(10); taskDialog.ClickButton(100); };
            Assert.Equal(100, taskDialog.ShowDialog());
            Assert.Equal(10, radioClicked);
        }

        [Fact]
        public void CreateFromXmlFillsParametersAndRefusesWhatItCannotLoad()
        {
            AxTaskDialog taskDialog = Attached();
            // With the parameter notes.txt, "Save {0}" becomes "Save notes.txt".
            Assert.True(taskDialog.CreateFromXML(Xml, "Save", new object[] { "notes.txt" }));
            Assert.Equal("Save notes.txt", taskDialog.WindowTitle);

            // An unknown dialog name and truncated XML both return false. The asserts that follow
            // show that earlier loaded values stay unchanged after a failed load.
            Assert.False(taskDialog.CreateFromXML(Xml, "Missing"));
            Assert.False(taskDialog.CreateFromXML("<Dialogs><Dialog Name=\"Save\">", "Save"));
            Assert.Equal("Save notes.txt", taskDialog.WindowTitle);
            Assert.Equal(350, taskDialog.DialogWidth);
        }

        [Fact]
        public void ProgressBarRangeAndPositionApplyWhileShown()
        {
            AxTaskDialog taskDialog = Attached();
            taskDialog.ProgressBarStyle = TaskDialogProgressBarStyle.xtpTaskProgressBarNormal;
            taskDialog.ProgressBarPos = 30;
            int[] positions = null;
            taskDialog.Constructed += (s, e) =>
            {
                int shown = taskDialog.ProgressBarPos;
                // With the range set to 50..80, the earlier position 30 is raised to 50. Setting
                // 90 afterwards is clamped to 80, giving 30, 50, 80.
                taskDialog.SetProgressBarRange(50, 80);
                int raisedToMinimum = taskDialog.ProgressBarPos;
                taskDialog.ProgressBarPos = 90;
                positions = new[] { shown, raisedToMinimum, taskDialog.ProgressBarPos };
                taskDialog.ClickButton(1);
            };
            taskDialog.ShowDialog();
            Assert.Equal(new[] { 30, 50, 80 }, positions);
        }
    }
}
