/*
 * Wraps an imported stream as an element that, on commit, adds the stream and then a registry
 * entry carrying the stream's id. The path constructor imports the stream and stamps it with an id
 * from the context. Refresh defers to Commit, and Clone passes the same Font value to a node built
 * without a path.
 */
namespace FontCharacters {
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using SoundImport;
using norvolix;

internal class LeafNode : nJ5Gr8rZLJ3FosRtCxR.ConvertedElement
{
    private Pw5ZPDL3SlLreq0evfZ.AudioStreamTag font;

    [MethodImpl(MethodImplOptions.NoInlining)] internal LeafNode(j6ijDNjxnyarhpxCYDG.TransitionContext context) : base((mrbMVvrVahCfkbob2Cu.CharacterKind)10, new vcuaMGUgnJaZHa49hVZ.NodeComparer(0, 0, 0, 0), context, false)
    {
    }

    /// <summary>
    /// Unlike the one-argument constructor, this one imports from path and sets Font, whose
    /// CharacterId Commit later passes to the registry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] internal LeafNode(j6ijDNjxnyarhpxCYDG.TransitionContext context, string path) : base((mrbMVvrVahCfkbob2Cu.CharacterKind)10, new vcuaMGUgnJaZHa49hVZ.NodeComparer(0, 0, 0, 0), context, false)
    {
        SoundImport.SoundImporter importer = new SoundImport.SoundImporter(path);
        Font = importer.Stream;
        Font.CharacterId = context.qbPrl7uof();
    }

    internal Pw5ZPDL3SlLreq0evfZ.AudioStreamTag Font
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get
        {
            return font;
        }
        [MethodImpl(MethodImplOptions.NoInlining)] private set
        {
            font = value;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public override void Commit()
    {
        // The stream is added before its registry entry, and ss3tLVL5R(true) follows both, so
        // nothing is added while NO3xDyheI() returns true.
        if (!NO3xDyheI())
        {
            W4jnc9Ulc().AddItem(Font);
            XrTukHAl19IL8aFrLfi.AssetRegistry registry;
            XrTukHAl19IL8aFrLfi.AssetRegistry created = new XrTukHAl19IL8aFrLfi.AssetRegistry();
            created.rM8Nd2UCf(Font.CharacterId);
            registry = created;
            W4jnc9Ulc().AddItem(registry);
            ss3tLVL5R(true);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public override void Initialize()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public override void Refresh()
    {
        if (OwR0OGwPX())
        {
            return;
        }

        // Commit still applies its own NO3xDyheI() check, so a Refresh that gets past OwR0OGwPX()
        // may add nothing.
        Commit();
        tnsE139gP(true);
    }

    [MethodImpl(MethodImplOptions.NoInlining)] internal override nJ5Gr8rZLJ3FosRtCxR.ConvertedElement Clone()
    {
        LeafNode result;
        // The one-argument constructor runs no import, so the clone reuses this node's Font rather
        // than getting a new stream or id.
        LeafNode node = new LeafNode(nb());
        node.Font = Font;
        result = node;
        return result;
    }
}
}
