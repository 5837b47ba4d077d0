namespace PowerPointShapes
{
    using System.Collections.Generic;

    using Microsoft.Office.Interop.PowerPoint;

    /// <summary>
    /// The node for creating the swf file xml
    /// </summary>
    internal class ShapeNode
    {
        /// <summary>
        /// The shape object.
        /// </summary>
        private readonly Shape shape;

        /// <summary>
        /// The id for the shape
        /// </summary>
        private readonly ushort kind;

        /// <summary>
        /// The drawing style object
        /// </summary>
        private readonly JSgOr1t5ergTLo1b61R.ShapeFrame frame;

        /// <summary>
        /// The list of nodes for the elements nested within the current object (e.g. objects within a group)
        /// </summary>
        private readonly List<ShapeNode> children;

        /// <summary>
        /// The id of the element within the multiple possible elements in same animation,
        /// used when the main animation element is declared once in the xml file and the all instance created by ActionScript based on the UID
        /// </summary>
        private readonly int depth;

        /// <summary>
        /// Records which stage of rendering the shape has reached
        /// </summary>
        private int status = 0;

        /// <summary>
        /// Initializes a new instance of the ShapeNode class.
        /// </summary>
        /// <param name="shape">the shape this node relates to
        /// </param>
        /// <param name="frame">The drawing style to be used to draw the shape
        /// </param>
        /// <param name="depth">the UID to be used to refer to this shape
        /// </param>
        /// <param name="kind">the local id of the shape in the group 
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ShapeNode(Shape shape, JSgOr1t5ergTLo1b61R.ShapeFrame frame, int depth, ushort kind)
        {
            // The first constructor sets status to 1 at once, so a node built with a frame and
            // depth starts one stage past the default of 0 given in GetStatus.
            this.shape = shape;
            this.frame = frame;
            this.depth = depth;
            this.kind = kind;
            // Status 1 here means such a node is treated as already being iterated; the group
            // constructor leaves it at 0.
            this.SetStatus(1);
            this.children = new List<ShapeNode>();
        }

        /// <summary>
        /// Initializes a new instance of the ShapeNode class for a group.
        /// </summary>
        /// <param name="shape">The shape that relates to this node.
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ShapeNode(Shape shape)
        {
            // Group nodes keep frame null and depth and kind at 0, so callers must not read
            // GetContext on them as a drawing style.
            this.shape = shape;
            // The children list is created in both constructors, so GetChildren never returns
            // null.
            this.children = new List<ShapeNode>();
        }

        /// <summary>
        /// Gets the shape.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Shape GetShape()
        {
            return this.shape;
        }

        /// <summary>
        /// Gets the drawing style
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal JSgOr1t5ergTLo1b61R.ShapeFrame GetContext()
        {
            return this.frame;
        }

        /// <summary>
        /// Gets the UID for the shape
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int GetDepth()
        {
            return this.depth;
        }

        /// <summary>
        /// Gets the local ID for the shape (the id of the element in a group)
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ushort GetKind()
        {
            return this.kind;
        }

        /// <summary>
        /// Gets a child objects list for this node
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<ShapeNode> GetChildren()
        {
            // The live list is returned, not a copy; adding to it changes this node's children
            // directly.
            return this.children;
        }

        /// <summary>
        /// Gets the level that this object has reached in its rendering
        ///  0 means that this shape exists on the shapes list (default)
        ///  1 means that the code has started to iterate the elements of the group
        ///  2 means the code has compiled the XML for this node
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int GetStatus()
        {
            return this.status;
        }

        /// <summary>
        /// Sets the level that this object has reached in the conversion
        /// </summary>
        /// <param name="value">The level value
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetStatus(int value)
        {
            // No range check is made; callers keep the value within the stages 0, 1 and 2 listed
            // on GetStatus.
            this.status = value;
        }
    }
}
