/*
 * Tests the TaskDialog wrapper's event bridge without showing any window. One test expects
 * property access and ShowDialog on an AxTaskDialog that has no attached object to throw
 * AxHost.InvalidActiveXStateException. The other calls an AxTaskDialogEventMulticaster directly,
 * records each raised .NET event in call order and checks that changes the handlers make to
 * closeDialog and reset come back through the ref parameters. Parallel test runs are off for the
 * whole assembly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AxXtremeSuiteControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AxInterop.Tests
{
    public class InteropTests
    {
        [Fact]
        public void CallsBeforeAttachThrowInvalidActiveXState()
        {
            AxTaskDialog taskDialog = new AxTaskDialog();
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => taskDialog.WindowTitle);
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => taskDialog.ContentText = "text");
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => taskDialog.ShowDialog());
        }

        [Fact]
        public void MulticasterRaisesEachEventWithItsArguments()
        {
            AxTaskDialog taskDialog = new AxTaskDialog();
            List<string> raised = new List<string>();
            // Each handler records the values it received before changing them, so the expected
            // strings hold 101 True and 400 False, while the asserts on closeDialog and reset see
            // the handlers' writes of false and true copied back by the multicaster.
            taskDialog.ButtonClicked += (s, e) => { Assert.Same(taskDialog, s); raised.Add("ButtonClicked " + e.id + " " + e.closeDialog); e.closeDialog = false; };
            taskDialog.HyperlinkClicked += (s, e) => raised.Add("HyperlinkClicked " + e.url);
            taskDialog.RadioButtonClicked += (s, e) => raised.Add("RadioButtonClicked " + e.id);
            taskDialog.VerificationClicked += (s, e) => raised.Add("VerificationClicked " + e.checkState);
            taskDialog.ExpandButtonClicked += (s, e) => raised.Add("ExpandButtonClicked " + e.expanded);
            taskDialog.Timer += (s, e) => { raised.Add("Timer " + e.milliseconds + " " + e.reset); e.reset = true; };
            taskDialog.Constructed += (s, e) => raised.Add("Constructed");
            taskDialog.InputBoxChanged += (s, e) => raised.Add("InputBoxChanged");

            AxTaskDialogEventMulticaster multicaster = new AxTaskDialogEventMulticaster(taskDialog);
            bool closeDialog = true, reset = false;
            multicaster.ButtonClicked(101, ref closeDialog);
            multicaster.HyperlinkClicked("http://localhost/");
            multicaster.RadioButtonClicked(7);
            multicaster.VerificationClicked(true);
            multicaster.ExpandButtonClicked(false);
            multicaster.Timer(400, ref reset);
            multicaster.Constructed();
            multicaster.InputBoxChanged();

            Assert.Equal(new[] { "ButtonClicked 101 True", "HyperlinkClicked http://localhost/", "RadioButtonClicked 7",
                "VerificationClicked True", "ExpandButtonClicked False", "Timer 400 False", "Constructed", "InputBoxChanged" }, raised);
            Assert.False(closeDialog);
            Assert.True(reset);
        }
    }
}
