/*
 * Declares a numbered panel with an on/off state and a state-change event.
 */
using System;

namespace SixteenVideo
{
    interface IViewPanel
    {
        bool State { get; set; }
        int NO { get; set; }
        event EventHandler StateChanged ;
    }
}
