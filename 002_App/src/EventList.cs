using System.Collections.Generic;
using ActionScript.Compiler;

/// <summary>
/// The condition actions of a button (DefineButton2), in the order they are written.
/// </summary>
internal class EventList : List<ActionPacket>
{
}
