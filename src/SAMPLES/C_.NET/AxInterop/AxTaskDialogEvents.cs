#pragma warning disable 1591

namespace AxXtremeSuiteControls
{
    using System;
    using XtremeSuiteControls;

    /// <summary>
    /// Arguments of the event that occurs when a button is clicked.
    /// </summary>
    public class _DTaskDialogEvents_ButtonClickedEvent
    {
        /// <summary>
        /// Starts as the value the control passed in. ButtonClicked copies it back after raising
        /// the event, so a handler's change reaches the control's ref argument.
        /// </summary>
        public int id;
        public bool closeDialog;

        public _DTaskDialogEvents_ButtonClickedEvent(int id, bool closeDialog)
        {
            this.id = id;
            this.closeDialog = closeDialog;
        }
    }

    public delegate void _DTaskDialogEvents_ButtonClickedEventHandler(object sender, _DTaskDialogEvents_ButtonClickedEvent e);

    /// <summary>
    /// Arguments of the event that occurs when a hyperlink is clicked.
    /// </summary>
    public class _DTaskDialogEvents_HyperlinkClickedEvent
    {
        public string url;

        public _DTaskDialogEvents_HyperlinkClickedEvent(string url)
        {
            this.url = url;
        }
    }

    public delegate void _DTaskDialogEvents_HyperlinkClickedEventHandler(object sender, _DTaskDialogEvents_HyperlinkClickedEvent e);

    /// <summary>
    /// Arguments of the event that occurs when a radio button is clicked.
    /// </summary>
    public class _DTaskDialogEvents_RadioButtonClickedEvent
    {
        public int id;

        public _DTaskDialogEvents_RadioButtonClickedEvent(int id)
        {
            this.id = id;
        }
    }

    public delegate void _DTaskDialogEvents_RadioButtonClickedEventHandler(object sender, _DTaskDialogEvents_RadioButtonClickedEvent e);

    /// <summary>
    /// Arguments of the event that occurs when the verification check box is clicked.
    /// </summary>
    public class _DTaskDialogEvents_VerificationClickedEvent
    {
        public bool checkState;

        public _DTaskDialogEvents_VerificationClickedEvent(bool checkState)
        {
            this.checkState = checkState;
        }
    }

    public delegate void _DTaskDialogEvents_VerificationClickedEventHandler(object sender, _DTaskDialogEvents_VerificationClickedEvent e);

    /// <summary>
    /// Arguments of the event that occurs when the expand button is clicked.
    /// </summary>
    public class _DTaskDialogEvents_ExpandButtonClickedEvent
    {
        public bool expanded;

        public _DTaskDialogEvents_ExpandButtonClickedEvent(bool expanded)
        {
            this.expanded = expanded;
        }
    }

    public delegate void _DTaskDialogEvents_ExpandButtonClickedEventHandler(object sender, _DTaskDialogEvents_ExpandButtonClickedEvent e);

    /// <summary>
    /// Arguments of the event that occurs when the timer event invokes.
    /// </summary>
    public class _DTaskDialogEvents_TimerEvent
    {
        public int milliseconds;
        /// <summary>
        /// Handlers may change reset: Timer reads it back after raising the event. Changes to
        /// milliseconds are not read back.
        /// </summary>
        public bool reset;

        public _DTaskDialogEvents_TimerEvent(int milliseconds, bool reset)
        {
            this.milliseconds = milliseconds;
            this.reset = reset;
        }
    }

    public delegate void _DTaskDialogEvents_TimerEventHandler(object sender, _DTaskDialogEvents_TimerEvent e);

    /// <summary>
    /// Receives the ActiveX events of the TaskDialog control and raises them as .Net events of its AxTaskDialog.
    /// </summary>
    public class AxTaskDialogEventMulticaster : _DTaskDialogEvents
    {
        private AxTaskDialog parent;

        public AxTaskDialogEventMulticaster(AxTaskDialog parent)
        {
            this.parent = parent;
        }

        public virtual void ButtonClicked(int id, ref bool closeDialog)
        {
            // The event object holds its own copy of the bool. Without the copy-back below, a
            // handler setting closeDialog would have no effect on the control.
            _DTaskDialogEvents_ButtonClickedEvent buttonClickedEvent = new _DTaskDialogEvents_ButtonClickedEvent(id, closeDialog);
            this.parent.RaiseOnButtonClicked(this.parent, buttonClickedEvent);
            closeDialog = buttonClickedEvent.closeDialog;
        }

        public virtual void HyperlinkClicked(string url)
        {
            this.parent.RaiseOnHyperlinkClicked(this.parent, new _DTaskDialogEvents_HyperlinkClickedEvent(url));
        }

        public virtual void RadioButtonClicked(int id)
        {
            this.parent.RaiseOnRadioButtonClicked(this.parent, new _DTaskDialogEvents_RadioButtonClickedEvent(id));
        }

        public virtual void VerificationClicked(bool checkState)
        {
            this.parent.RaiseOnVerificationClicked(this.parent, new _DTaskDialogEvents_VerificationClickedEvent(checkState));
        }

        public virtual void ExpandButtonClicked(bool expanded)
        {
            this.parent.RaiseOnExpandButtonClicked(this.parent, new _DTaskDialogEvents_ExpandButtonClickedEvent(expanded));
        }

        public virtual void Timer(int milliseconds, ref bool reset)
        {
            // Same round trip as ButtonClicked. The reset value the handlers leave is written back
            // to the ref argument.
            _DTaskDialogEvents_TimerEvent timerEvent = new _DTaskDialogEvents_TimerEvent(milliseconds, reset);
            this.parent.RaiseOnTimer(this.parent, timerEvent);
            reset = timerEvent.reset;
        }

        public virtual void Constructed()
        {
            // Constructed and InputBoxChanged carry no data, so the shared EventArgs.Empty is
            // passed instead of a new argument object.
            this.parent.RaiseOnConstructed(this.parent, EventArgs.Empty);
        }

        public virtual void InputBoxChanged()
        {
            this.parent.RaiseOnInputBoxChanged(this.parent, EventArgs.Empty);
        }
    }
}
