/*
 * Models a timeline as two frame-indexed tables. In slots, each frame lists the elements shown in
 * it; in cells, each frame lists the action blocks covering it. Elements are entered into every
 * frame of their span, and actions into the frames after their start up to their end. Both kinds
 * subscribe to SpanChanged so the handlers can move them when a span changes. Readers pick out
 * what begins or ends at a frame, sort a frame by depth, or build new display objects from
 * covering actions. CopyRange copies another timeline's content to an offset.
 */
namespace SceneGraph
{
    /// <summary>
    /// Export entire DisplayList/Action Data Structure.
    /// </summary>
    internal sealed class Timeline2 : System.ICloneable
    {
        #region Fields

        // Display List
        // two dimensional List of dynamic elements.
        // First list dimension corespond to each frame.
        // Second dimension correspond to depth of element.
        private SlotList slots;

        /// <summary>
        /// Per-frame buckets of ActionBlock objects. A block from start to end sits only in frames
        /// start+1 through end-1, which is why GetSpansStartingAt looks one frame ahead.
        /// </summary>
        private CellMap cells;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Timeline2()
        {
            slots = new SlotList();
            cells = new CellMap();
        }

        #endregion Constructors

        #region Methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal uint SlotCount()
        {
            // Used as the upper bound for the frame loops in CopyRange and FlattenElements.
            return (uint)slots.Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CopyRange(Timeline2 source, uint uint_start, uint uint_count)
        {
            // Add Characters
            for (uint uint_frame = uint_start, uint_source_frame = 0;
                uint_frame < uint_start + uint_count && uint_source_frame < source.SlotCount();
                uint_frame++, uint_source_frame++)
            {
                // Source frames are read from 0 upward while targets start at uint_start, and the
                // loop stops after uint_count frames or when the source runs out. For example,
                // start 10 and count 5 against a 3-slot source copies source frames 0 to 2 into
                // frames 10 to 12. Only elements starting at a frame are cloned, so each element
                // is copied once with its full length rather than once per frame it covers.
                Protocol.Frames.FrameCollection char_frame = source.GetElementsStartingAt(uint_source_frame);

                foreach (Element char_curent in char_frame)
                    AddClonedElement(char_curent, uint_frame);
                
                // Action blocks are added as they are, not cloned or shifted, so they keep their
                // own frames and the same block objects now belong to both timelines.
                CellBucket action_frame = source.GetSpansStartingAt(uint_source_frame);
                if (action_frame != null)
                    foreach (ActionBlock action_curent in action_frame)
                        AddSpan(action_curent);
            }
        }

        /// <summary>
        /// Creates an empty collection for each frame from 0 up to uint_count-1 that HasSlot
        /// reports missing, so frames before an element's start exist but are empty; existing slots
        /// are left untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillSlotsBefore(uint uint_count)
        {
            // Expand vector if is the case
            for (uint uint_i = 0; uint_i < uint_count; uint_i++)
                if (!slots.HasSlot(uint_i))
                    slots.SetSlot(uint_i, new Protocol.Frames.FrameCollection());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InsertElement(Element char_curent, uint uint_start)
        {
            // Expand vector if is the case
            for (uint uint_frame = uint_start; uint_frame < uint_start + char_curent.GetFrameCount(); uint_frame++)
            {
                // Adds the element to each frame from uint_start for its frame count, creating
                // missing slots; for example, start 4 and count 3 fill frames 4, 5 and 6. There is
                // no check for an existing entry, so inserting the same element twice lists it
                // twice in each frame.
                if (!slots.HasSlot(uint_frame))
                    slots.SetSlot(uint_frame, new Protocol.Frames.FrameCollection());

                slots.GetSlot(uint_frame).Append(char_curent);
            }
            // The subscription lets OnElementSpanChanged move the element's slot entries when its
            // span changes, and DetachElement removes it again.
            char_curent.SpanChanged += new ProgressEvents.ProgressHandler(OnElementSpanChanged);
            // Runs after the span is filled so frames 0 to start-1 also exist, keeping slot
            // indexes dense from zero.
            FillSlotsBefore(char_curent.GetStartFrame());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddElement(Element char_curent)
        {
            // Uses the element's own start frame, whereas AddClonedElement places a copy at a
            // chosen frame.
            InsertElement(char_curent, char_curent.GetStartFrame());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void EnsureSlot(uint uint_frame)
        {
            // Afterwards a slot exists at uint_frame and at every earlier frame.
            if (!slots.HasSlot(uint_frame))
                slots.SetSlot(uint_frame, new Protocol.Frames.FrameCollection());
            FillSlotsBefore(uint_frame);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddClonedElement(Element char_source, uint uint_frame)
        {
            // The frame count is saved before the clone's start is moved and written back
            // afterwards, so the copy keeps its length at the new position.
            Element char_curent = (Element)char_source.Clone();
            uint uint_count = char_curent.GetFrameCount();
            char_curent.SetStartFrame(uint_frame);
            char_curent.SetFrameCount(uint_count);
            InsertElement(char_curent, uint_frame);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddSpan(ActionBlock action_block)
        {
            // An invalid block throws InvalidSpanException before any cell is changed or any
            // handler attached.
            if (!action_block.IsValid())
                throw new InvalidSpanException();

            // The start frame itself is not marked, so a block from 2 to 6 goes into cells 3, 4
            // and 5. A block whose end is at most start+1 fills no cell but is still subscribed.
            for (uint uint_frame = action_block.GetStartFrame() + 1; uint_frame < action_block.GetEndFrame(); uint_frame++)
            {
                if (cells.GetCell(uint_frame) == null)
                    cells.SetCell(uint_frame, new CellBucket());
                cells.GetCell(uint_frame).AddBlock(action_block);
            }
            action_block.SpanChanged += new SpanChangedHandler(OnActionSpanChanged);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Element FindElement(uint uint_frame, int int_depth)
        {
            // A frame with no slot yields null. Otherwise the first element found at the given
            // depth is returned, or null when none matches.
            Protocol.Frames.FrameCollection char_frame = slots.GetSlot(uint_frame);
            if (char_frame == null)
                return null;

            Element char_ret = null;
            foreach (Element char_curent in char_frame)
            {
                if (char_curent.GetDepth() == int_depth)
                    return char_curent;
            }
            return char_ret;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Protocol.Frames.FrameCollection FlattenElements()
        {
            // Collecting only the elements that start in each frame means an element covering many
            // frames appears once in the result.
            Protocol.Frames.FrameCollection char_all = new Protocol.Frames.FrameCollection();

            for (uint uint_frame = 0; uint_frame < SlotCount(); uint_frame++)
            {
                Protocol.Frames.FrameCollection char_frame = GetElementsStartingAt(uint_frame);
                char_all.AppendFiltered(char_frame, false);
            }
            return char_all;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Protocol.Frames.FrameCollection GetElementsStartingAt(uint uint_start)
        {
            Protocol.Frames.FrameCollection char_starting = new Protocol.Frames.FrameCollection();
            // Elements carried over from earlier frames are left out. The slot at uint_start must
            // exist, because it is enumerated without a null check.
            foreach (Element char_curent in slots.GetSlot(uint_start))
                if (char_curent.GetStartFrame() == uint_start)
                    char_starting.Append(char_curent);
            return char_starting;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Protocol.Frames.FrameCollection GetContinuingElements(uint uint_frame)
        {
            // Frame 0 returns null, not an empty collection, so callers must check for null;
            // from frame 1 on, the previous frame's slot is scanned.
            if (uint_frame == 0)
                return null;

            Protocol.Frames.FrameCollection char_continuing = new Protocol.Frames.FrameCollection();
            // Scans the previous frame and keeps the elements that IsRemovedAt reports as ending
            // here; for frame 5, slot 4 is searched for elements whose end frame is 5.
            foreach (Element char_curent in slots.GetSlot(uint_frame - 1))
                if (IsRemovedAt(char_curent, uint_frame))
                    char_continuing.Append(char_curent);
            return char_continuing;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsRemovedAt(Element char_curent, uint uint_frame)
        {
            // An element that does not end at this frame is never reported. One that ends here
            // counts as removed unless this frame holds a Sprite with the same character object at
            // the same depth. That Sprite is taken as its continuation and set to Off. A missing
            // slot means removed.
            if (char_curent.GetEndFrame() != uint_frame)
                return false;

            Protocol.Frames.FrameCollection char_next = slots.GetSlot(uint_frame);
            if (char_next == null)
                return true;

            foreach (Element char_copia in char_next)
            {
                // The object casts force reference comparison of the two characters, bypassing any
                // overloaded equality operator.
                if ((object)char_copia.GetCharacter() == (object)char_curent.GetCharacter() &&
                    char_copia.GetDepth() == char_curent.GetDepth() &&
                    char_copia is Sprites.Sprite)
                {
                    ((Sprites.Sprite)char_copia).SetState(ElementState.Detached.Off);
                    return false;
                }
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Protocol.Frames.FrameCollection SortSlot(uint uint_frame)
        {
            // A missing frame gives null rather than an empty collection.
            if (!slots.HasSlot(uint_frame))
                return null;

            Protocol.Frames.FrameCollection char_frame = slots.GetSlot(uint_frame);
            // Selection sort by ascending depth, done in place on the stored slot, so the frame
            // itself is reordered and then returned. For example, depths 3, 1, 2 become 1, 3, 2
            // and then 1, 2, 3 after two swaps. Elements of equal depth may change their relative
            // order.
            for (int int_i = 0; int_i < char_frame.Count; int_i++)
            {
                int int_i_smalest = char_frame.GetFrame(int_i).GetDepth();
                int int_j_smalest = int_i_smalest;
                int int_smalest = int_i;
                for (int int_j = int_i + 1; int_j < char_frame.Count; int_j++)
                {
                    int int_j_tmp = char_frame.GetFrame(int_j).GetDepth();
                    if (int_j_tmp < int_j_smalest)
                    {
                        int_j_smalest = int_j_tmp;
                        int_smalest = int_j;
                    }
                }

                if (int_smalest != int_i)
                {
                    Element char_swap = char_frame.GetFrame(int_i);
                    char_frame.SetFrame(int_i, char_frame.GetFrame(int_smalest));
                    char_frame.SetFrame(int_smalest, char_swap);
                }
            }
            return char_frame;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CellBucket GetCell(uint uint_frame)
        {
            return cells.GetCell(uint_frame);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CellBucket GetSpansStartingAt(uint uint_frame)
        {
            CellBucket action_ret = new CellBucket();
            // Looks one frame ahead because AddSpan never stores a block in its start frame, so
            // the first cell holding a block that starts at uint_frame is uint_frame + 1. Blocks
            // shorter than two frames sit in no cell and are not found. The result is never null.
            CellBucket action_copie = GetCell(uint_frame + 1);
            if (action_copie == null)
                return action_ret;
            foreach (ActionBlock action_curent in action_copie)
            {
                if (action_curent.GetStartFrame() == uint_frame)
                    action_ret.AddBlock(action_curent);
            }
            return action_ret;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Protocol.Frames.FrameCollection CreateLayerElements(uint uint_frame)
        {
            Protocol.Frames.FrameCollection char_ret = new Protocol.Frames.FrameCollection();
            // Builds new display objects from the action blocks covering this frame, and returns
            // an empty collection when that frame has no cell.
            CellBucket action_copy = cells.GetCell(uint_frame);
            if (action_copy == null)
                return char_ret;

            foreach (ActionBlock action_curent in action_copy)
            {
                if (action_curent is Adjustments2.Adjustment)
                {
                    // For an Adjustment, a new Sprite goes through five effects built for this
                    // frame, in the order shown, each one working on the same sprite.
                    Sprites.Sprite char_tmp = new Sprites.Sprite();
                    StartDecorator pd_tmp = new StartDecorator((Adjustments2.Adjustment)action_curent, uint_frame);
                    pd_tmp.Apply(char_tmp);
                    MotionPathEffects.PointMotionEffect gt_tmp = new MotionPathEffects.PointMotionEffect((Adjustments2.Adjustment)action_curent, uint_frame);
                    gt_tmp.ApplyMotion(char_tmp);
                    TimingEffects.SeekTimingEffect timing_tmp = new TimingEffects.SeekTimingEffect((Adjustments2.Adjustment)action_curent, uint_frame);
                    timing_tmp.AdjustTiming(char_tmp);
                    ContentDecorator cd_tmp = new ContentDecorator((Adjustments2.Adjustment)action_curent, uint_frame);
                    cd_tmp.Apply(char_tmp);
                    FloatMotionEffects.FloatMotionEffect od_tmp = new FloatMotionEffects.FloatMotionEffect((Adjustments2.Adjustment)action_curent, uint_frame);
                    od_tmp.ApplyMotion(char_tmp);
                    char_ret.Append(char_tmp);
                }
                else if (action_curent is FramePairTween)
                {
                    // A FramePairTween yields a PlacedObject filled by one decorator, and blocks
                    // of any other type add nothing.
                    Placements.PlacedObject char_tmp = new Placements.PlacedObject();
                    InlineDecorator char_tmp2 = new InlineDecorator((FramePairTween)action_curent, uint_frame);
                    char_tmp2.Apply(char_tmp);
                    char_ret.Append(char_tmp);
                }
            }

            return char_ret;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void DetachElement(Element char_curent)
        {
            // Removes the element from each frame from its start to end-1, then unsubscribes it.
            // Each of those slots must exist, since GetSlot's result is used without a check.
            // Slots left empty stay in place until RemoveEmptySlot is called.
            for (uint uint_frame = char_curent.GetStartFrame(); uint_frame < char_curent.GetEndFrame(); uint_frame++)
                slots.GetSlot(uint_frame).Discard(char_curent);
            // Removing through a new delegate instance works because delegates for the same method
            // and target compare equal.
            char_curent.SpanChanged -= new ProgressEvents.ProgressHandler(OnElementSpanChanged);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveEmptySlot(uint uint_frame)
        {
            // Only a slot that exists and holds no elements is replaced with null.
            if (!slots.HasSlot(uint_frame))
                return;

            // remove list from controled frames
            if (slots.GetSlot(uint_frame).Count == 0)
                slots.SetSlot(uint_frame, null);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ClearSlot(uint uint_frame)
        {
            // Empties the frame but keeps the collection and the removed elements' subscriptions;
            // missing frames are ignored.
            if (slots.HasSlot(uint_frame))
                slots.GetSlot(uint_frame).Clear();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void DetachSpan(ActionBlock action_block)
        {
            // Scans from the start frame, one frame earlier than AddSpan fills, and skips frames
            // that have no cell.
            for (uint uint_frame = action_block.GetStartFrame(); uint_frame < action_block.GetEndFrame(); uint_frame++)
                if (cells.GetCell(uint_frame) != null)
                    cells.GetCell(uint_frame).RemoveBlock(action_block);
            action_block.SpanChanged -= new SpanChangedHandler(OnActionSpanChanged);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnElementSpanChanged(Element char_changed, uint uint_start, uint uint_count)
        {
            // Update SWF Data structure
            for (uint uint_ig = char_changed.GetStartFrame(); uint_ig < char_changed.GetEndFrame(); uint_ig++)
            {
                // The first pass removes the element from the frames its start and end getters
                // report. The second adds it to frames uint_start through uint_start+uint_count-1,
                // creating slots as needed; start 8 and count 2 fill frames 8 and 9.
                if (slots.HasSlot(uint_ig))
                    // removed old display list entry
                    slots.GetSlot(uint_ig).Discard(char_changed);
            }

            for (uint uint_frame = uint_start; uint_frame < uint_start + uint_count; uint_frame++)
            {
                if (!slots.HasSlot(uint_frame))
                    slots.SetSlot(uint_frame, new Protocol.Frames.FrameCollection());

                slots.GetSlot(uint_frame).Append(char_changed);
            }
            // Keeps frames 0 up to the new start present, as InsertElement does.
            FillSlotsBefore(uint_start);
        }

        /// <summary>
        /// Removes the block from every existing cell between its reported start and end, then
        /// re-adds it. No validity check runs here, and the subscription stays in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnActionSpanChanged(ActionBlock action_block, uint uint_start, uint uint_count)
        {
            // Update SWF Data structure
            for (uint uint_ig = action_block.GetStartFrame(); uint_ig < action_block.GetEndFrame(); uint_ig++)
                if (cells.HasCell(uint_ig))
                    // removed old action list entry
                    cells.GetCell(uint_ig).RemoveBlock(action_block);

            // As in AddSpan, the new range is written from the frame after uint_start up to
            // uint_start + uint_count.
            for (uint uint_frame = uint_start + 1; uint_frame < uint_start + uint_count; uint_frame++)
            {
                // For example, uint_start 2 and uint_count 4 place the block in cells 3, 4 and 5,
                // creating any cell that is missing.
                if (!cells.HasCell(uint_frame))
                    cells.SetCell(uint_frame, new CellBucket());
                cells.GetCell(uint_frame).AddBlock(action_block);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Accept(TagWriters.TagWriterBase writer)
        {
            // Hands the whole timeline to the writer's Visit, so the writer decides what gets
            // written.
            writer.Visit(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object Clone()
        {
            // Only the two tables are copied onto the new instance; no SpanChanged handlers are
            // attached for the copy here.
            Timeline2 copy = new Timeline2();
            copy.slots = (SlotList)slots.Clone();
            copy.cells = (CellMap)cells.Clone();
            return copy;
        }

        #endregion Methods
    }
}
