namespace TeamCalendar
{
	#region NaggerEventHandler
    /// <summary>
    /// Event handler that is called when the user clicks ok on the nagger form
    /// </summary>
    /// <param name="sender">the sender of the event</param>
    /// <param name="e">a SchedulerEventArgs that contains information about the message</param>
    public delegate void NaggerEventHandler(object sender,
        SchedulerEventArgs e);
	#endregion


}
