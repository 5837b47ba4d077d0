/*
 * Holds one entry's size, offset and flags; IsReadOnly is never set here, so it stays false.
 */
namespace Descriptors {
 
internal class EntryDescriptor{
 
  internal int Size;
  internal int Offset;
  internal bool IsCompressed;
  internal bool IsReadOnly;
  /// <summary>
  /// Defaults to true, but the constructor always overwrites it with its isEnabled argument.
  /// </summary>
  internal bool IsEnabled = true;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal EntryDescriptor(int size, int offset, bool isEnabled, bool isCompressed){
    Size = size;
    Offset = offset;
    IsEnabled = isEnabled;
    IsCompressed = isCompressed;
  }
 
}
 
}
