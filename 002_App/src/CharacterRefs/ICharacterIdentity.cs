/*
 * Gives an object a settable 16-bit unsigned character identifier.
 */
namespace CharacterRefs
{
    internal interface ICharacterIdentity
    {
        ushort CharacterId { get; set; }
    }
}
