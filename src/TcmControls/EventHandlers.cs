/*
 * Declares three delegate signatures, each taking the sender and an event-argument object.
 */
using System;

namespace Pribeto.ColdRolling.TcmControls
{
    public delegate void TrackEventHandler(object sender, TrackEventAgrs e);

    public delegate void ChangedEventHandler(object sender, System.EventArgs e);

    /// <summary>
    /// Handlers receive Windows Forms key data.
    /// </summary>
    public delegate void NcEventHandler(object sender, System.Windows.Forms.KeyEventArgs e);
}
