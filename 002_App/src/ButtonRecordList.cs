using System.Collections.Generic;

/// <summary>
/// The BUTTONRECORDs of a DefineButton2 tag in the order they are written.
/// </summary>
internal class ButtonRecordList : List<ButtonRecord>
{
}
