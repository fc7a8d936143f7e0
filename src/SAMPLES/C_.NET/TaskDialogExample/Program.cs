/*
 * Builds a task dialog either from a named section of an XML file or from fixed properties, shows
 * it, and prints each of its events to the console. The event handlers are attached before the
 * dialog is set up, so they serve both ways of building it. The button handler keeps the dialog
 * open for the About button, and the timer handler moves the progress bar. After the dialog
 * closes, the result, verification state and input text are printed; the exit code is 1 only when
 * the XML section fails to load.
 */
namespace TaskDialogExample
{
    using System;
    using System.IO;
    using System.Linq;
    using AxXtremeSuiteControls;
    using XtremeSuiteControls;

    /// <summary>
    /// Shows one TaskDialog through AxTaskDialog and writes each of its events to standard output.
    /// Usage: TaskDialogExample [file.xml section [values...]]
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Custom button id handled specially in ButtonClicked; it must stay distinct from the ids
        /// 101 and 102 used below.
        /// </summary>
        private const int AboutButton = 103;

        /// <summary>
        /// ActiveX controls such as this one need a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            AxTaskDialog taskDialog = new AxTaskDialog();
            ActiveXHost.Attach(taskDialog);

            taskDialog.ButtonClicked += (sender, e) =>
            {
                Console.WriteLine("ButtonClicked id={0}", e.id);
                if (e.id == AboutButton)
                {
                    taskDialog.AboutBox();
                    // Clearing closeDialog keeps the dialog open after the about box, so About
                    // never ends ShowDialog.
                    e.closeDialog = false;
                }
            };
            taskDialog.HyperlinkClicked += (sender, e) => Console.WriteLine("HyperlinkClicked url={0}", e.url);
            taskDialog.RadioButtonClicked += (sender, e) => Console.WriteLine("RadioButtonClicked id={0}", e.id);
            taskDialog.VerificationClicked += (sender, e) => Console.WriteLine("VerificationClicked checkState={0}", e.checkState);
            taskDialog.ExpandButtonClicked += (sender, e) => Console.WriteLine("ExpandButtonClicked expanded={0}", e.expanded);
            taskDialog.Timer += (sender, e) =>
            {
                Console.WriteLine("Timer milliseconds={0}", e.milliseconds);
                // Integer division maps elapsed time to percent: 2500 ms gives 25, and from 10000
                // ms on the position stays at 100.
                taskDialog.ProgressBarPos = Math.Min(100, e.milliseconds / 100);
            };
            taskDialog.Constructed += (sender, e) => Console.WriteLine("Constructed");
            taskDialog.InputBoxChanged += (sender, e) => Console.WriteLine("InputBoxChanged");

            if (args.Length >= 2)
            {
                string xml = File.ReadAllText(args[0]);
                // With exactly two arguments no values are passed; for "a.xml Main x y" the extra
                // values are the object array {"x", "y"}.
                bool loaded = args.Length == 2
                    ? taskDialog.CreateFromXML(xml, args[1])
                    : taskDialog.CreateFromXML(xml, args[1], args.Skip(2).ToArray<object>());
                if (!loaded)
                {
                    Console.Error.WriteLine("Could not load the dialog {0} from {1}", args[1], args[0]);
                    return 1;
                }
            }
            else
            {
                // Zero or one argument lands here, so a lone file argument is ignored.
                taskDialog.WindowTitle = "TaskDialog example";
                taskDialog.MainInstructionText = "Back up your documents now?";
                taskDialog.ContentText = "The backup goes to the folder set in the <A HREF=\"settings:backup\">backup settings</A>.";
                taskDialog.EnableHyperlinks = true;
                taskDialog.ExpandedInformationText = "Only files changed since the last backup are copied.";
                taskDialog.FooterText = "The last backup was made a week ago.";
                taskDialog.VerificationText = "Don't ask me again";
                taskDialog.AddButton("Back up now", 101);
                taskDialog.AddButton("Later", 102);
                taskDialog.AddButton("About", AboutButton);
                taskDialog.CommonButtons = TaskDialogCommonButtons.xtpTaskButtonCancel;
                taskDialog.AllowCancellation = true;
                taskDialog.AddRadioButton("Documents only", 201);
                taskDialog.AddRadioButton("Documents and pictures", 202);
                taskDialog.DefaultRadioButton = 201;
                taskDialog.AddInputBox();
                taskDialog.InputBoxText = "Weekly backup";
                taskDialog.ProgressBarStyle = TaskDialogProgressBarStyle.xtpTaskProgressBarNormal;
                // Without the callback timer no Timer events arrive and the progress bar never
                // moves.
                taskDialog.EnableCallbackTimer = true;
            }

            int result = taskDialog.ShowDialog();
            Console.WriteLine("ShowDialog returned {0}, VerifyCheckState={1}, InputBoxText={2}",
                result, taskDialog.VerifyCheckState, taskDialog.InputBoxText);
            // Returns 0 whichever button closed the dialog.
            return 0;
        }
    }
}
