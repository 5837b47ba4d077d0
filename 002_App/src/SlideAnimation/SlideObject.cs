/*
 * Builds a button-type character for a slide element. It uses up to three bitmap shapes, or, for
 * the Picture kind, one rectangular shape filled with a bitmap. Every constructor stores the kind,
 * prepares any bitmap shapes and then calls Build, which draws the picture geometry and creates
 * the character with its button records and a reserved depth. HandleEvent later rebuilds the
 * character and attaches an event, using lastEvent and OwR0OGwPX() to decide whether a repeated
 * call changes anything. Commit appends the shapes and then the character to the W4jnc9Ulc() list,
 * and Refresh commits only once an event exists.
 */
using System;
using System.Drawing;
using AAyKqtjZ3XEw9xhxxMD;
using ActionScript.Compiler;
using ah;
using App.ShapeData;
using ci7qmHrxhQSsL0ETC3B;
using dn;
using eScVokHv9yTwtH19ukB;
using EndShapes;
using GCepuF1CVHTNGsGjMrE;
using iWnFwQjALplhY0HN7br;
using j6ijDNjxnyarhpxCYDG;
using k9d2g8cgPdBkbKm2TJK;
using kPu9ZXcXMJ1DbaV6HvX;
using LqnXFR2oGF9O3AiCosh;
using mrbMVvrVahCfkbob2Cu;
using MtkQ65459tmeDsgyXGA;
using nJ5Gr8rZLJ3FosRtCxR;
using qhCZq8dRV7AYovMq0a;
using RJNBGyHME99m8VqRvrS;
using Shapes.FillStyles;
using tlrW5Q4c851LwqUm8D0;
using Tree.Core;
using vcuaMGUgnJaZHa49hVZ;

namespace SlideAnimation
{
    /// <summary>
    /// 图片元素
    /// </summary>
    internal class SlideObject : ConvertedElement
    {
        /// <summary>
        /// Chooses the build path. Picture uses the element's own shape tag drawn by BuildShape,
        /// Hotspot uses one shape in a single record, and any other kind maps the normal, enable
        /// and down shapes to separate records. The kind also picks the depth category and the
        /// character flags.
        /// </summary>
        private readonly ObjectKind objectKind;
        /// <summary>
        /// 最近设置的事件
        /// </summary>
        private Channel lastEvent;
        /// <summary>
        /// 图片形象物
        /// </summary>
        private readonly BitmapShape normalShape;

        /// <summary>
        /// Null unless a non-Picture constructor received an enable image or an image name.
        /// BuildCharacter and Commit both skip it when it is null.
        /// </summary>
        private readonly BitmapShape enableShape;

        /// <summary>
        /// Follows the same rule as enableShape. BuildCharacter places it only for kinds other than
        /// Picture and Hotspot, while Commit commits it for any kind whenever it is not null.
        /// </summary>
        private readonly BitmapShape downShape;

        /// <summary>
        /// 放置动作数据
        /// </summary>
        private CharacterData character;

        /// <summary>
        /// Changed only through SetHidden. No build or commit step in this class reads it.
        /// </summary>
        private bool hidden;

        /// <summary>
        /// 创建图片元素
        /// </summary>
        /// <param name="keyFrameType"></param>
        /// <param name="container"></param>
        /// <param name="boundary"></param>
        /// <param name="isForeground"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal SlideObject(
            ObjectKind keyFrameType,
            TransitionContext container,
            System.Drawing.Rectangle boundary,
            bool isForeground
            )
            : base(CharacterKind.Button, new 
                NodeComparer(boundary.Left, boundary.Top, 
                    boundary.Right, boundary.Bottom), container, isForeground)
        {
            // The base receives the bounds as left, top, right and bottom corners, not as a width
            // and height. objectKind must be set before Build, which branches on it. No bitmap
            // shapes are made here, so for kinds other than Picture the button record list ends up
            // empty.
            objectKind = keyFrameType;
            Build();
        }

        /// <summary>
        /// 关键帧
        /// </summary>
        /// <param name="container"></param>
        /// <param name="normal"></param>
        /// <param name="enable"></param>
        /// <param name="down"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal SlideObject(ObjectKind keyFrameType,
            TransitionContext container,
            Image normal, Image enable, Image down,
            int x, int y, bool isForeground)
            : base(CharacterKind.Button, new
                NodeComparer(0, 0, 0, 0), container, isForeground)
        {
            // The base bounds are all zero here. Each image gets its own rectangle at (x, y) sized
            // to that image, so a 40x20 normal image at (5, 8) covers 5,8 to 45,28.
            objectKind = keyFrameType;

            // For Picture the three images are ignored and no bitmap shapes are created.
            if (keyFrameType != ObjectKind.Picture)
            {
                if (normal != null)
                {
                    // Both branches build the normal shape with identical arguments. The Hotspot
                    // kind only makes a difference later, in BuildCharacter.
                    if (keyFrameType == ObjectKind.Hotspot)
                    {
                        normalShape = new BitmapShape(BitmapKind.Image, container, new Rectangle(x, y, normal.Width, normal.Height), normal, false);
                    }
                    else
                    {
                        normalShape = new BitmapShape(BitmapKind.Image, container, new Rectangle(x, y, normal.Width, normal.Height), normal, false);
                    }
                }
                // Each image is optional, and a null image leaves its shape field null.
                if (enable != null)
                {
                    enableShape = new BitmapShape(
                        BitmapKind.Image,
                        container, new Rectangle(x, y, enable.Width, enable.Height), enable, false);
                }
                if (down != null)
                {
                    downShape = new BitmapShape(
                        BitmapKind.Image,
                        container, new Rectangle(x, y, down.Width, down.Height), down, false);
                }
            }
            // Build runs only after every shape field is assigned, because BuildCharacter reads
            // the character ids of their shape tags.
            Build();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal SlideObject(
            ObjectKind keyFrameType,
            TransitionContext container,
            int width, int height, string imageName, int x, int y, bool isForeground)
            : base(CharacterKind.Button, new
                NodeComparer(0, 0, 0, 0), container, isForeground)
        {
            objectKind = keyFrameType;

            // All three shapes share one image name and one rectangle, so each record shows the
            // same picture. A null name creates no shapes at all.
            if (keyFrameType != ObjectKind.Picture && imageName != null)
            {
                normalShape = new BitmapShape(
                    BitmapKind.Image,
                    container, new Rectangle(x, y, width, height), imageName, false);
                enableShape = new BitmapShape(
                    BitmapKind.Image,
                    container, new Rectangle(x, y, width, height), imageName, false);
                downShape = new BitmapShape(
                    BitmapKind.Image,
                    container, new Rectangle(x, y, width, height), imageName, false);
            }
            Build();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CharacterData GetCharacter()
        {
            return character;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetCharacter(CharacterData value)
        {
            character = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool IsHidden()
        {
            return hidden;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetHidden(bool value)
        {
            hidden = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BuildShape()
        {
            // Only Picture draws its own geometry. Other kinds rely on the separate bitmap shapes
            // and leave this shape tag's data untouched.
            if (objectKind == ObjectKind.Picture)
            {
                var fillStyles = new FillStyleList();
                fillStyles.AppendFillStyle(new BitmapFill(GetBitmapId()));
                fillStyles.AppendFillStyle(new BitmapFill(GetBitmapId()));
                fillStyles.AppendFillStyle(new BitmapFill(GetBitmapId()));

                // There are no line styles, so the rectangle is filled but has no outline.
                var lineStyles = new LineStyleArray();

                // Traces the pgCjlOVaU() bounds clockwise as relative edges. With left 10, top 20,
                // right 110 and bottom 70, the move goes to (10, 20). The edges are then (100, 0),
                // (0, 50), (-100, 0) and (0, -50), which closes the rectangle back at the start.
                var path = new PathGeometry();
                path.AddRecord(new MoveRecord((ushort)1, (ushort)0, (ushort)1, pgCjlOVaU().GetLeft(), pgCjlOVaU().GetTop()));
                path.AddRecord(new LineEdgeRecord(pgCjlOVaU().GetRight() - pgCjlOVaU().GetLeft(), 0));
                path.AddRecord(new LineEdgeRecord(0, pgCjlOVaU().GetBottom() - pgCjlOVaU().GetTop()));
                path.AddRecord(new LineEdgeRecord(-(pgCjlOVaU().GetRight() - pgCjlOVaU().GetLeft()), 0));
                path.AddRecord(new LineEdgeRecord(0, -(pgCjlOVaU().GetBottom() - pgCjlOVaU().GetTop())));
                path.AddRecord(new ShapeEndRecord());

                GetShapeTag().SetShapeData(new ColorTransform(fillStyles, lineStyles, path));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BuildCharacter()
        {
            // A new CharacterData is created on every call, so calling this again drops the
            // earlier button records and events and keeps only what is added afterwards.
            CharacterData placeObject = new CharacterData();
            placeObject.CharacterId = nb().qbPrl7uof();
            // The character must be stored before Initialize runs, because Initialize reads
            // GetCharacter().CharacterId to build the depth entry.
            SetCharacter(placeObject);

            ButtonRecordList list = new ButtonRecordList();
            // The identity matrix places every record at its shape's own coordinates, with no
            // scaling or offset.
            System.Single[,] matrix = new System.Single[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
            // A depth is reserved only while it is still 0, so later builds reuse the same depth.
            // Each call still appends another depth entry.
            Initialize();
            if (objectKind != ObjectKind.Picture)
            {
                // Hotspot places only the normal shape, in one record with all four boolean flags
                // set.
                if (objectKind == ObjectKind.Hotspot)
                {
                    if (normalShape != null)
                    {
                        list.Add(new ButtonRecord(true, true, true, true,
                            normalShape.GetShapeTag().CharacterId, GetDepth(), new TransformMatrix(matrix), new ArgbColor()));
                    }
                }
                else
                {
                    // Each shape gets a record with a different combination of the four boolean
                    // flags. A missing image simply produces no record.
                    if (normalShape != null)
                    {
                        list.Add(new ButtonRecord
                            (false, false, false, true, normalShape.GetShapeTag().CharacterId, GetDepth(), new TransformMatrix(matrix), new ArgbColor()));
                    }
                    if (enableShape != null)
                    {
                        list.Add(new ButtonRecord
                            (false, false, true, false, enableShape.GetShapeTag().CharacterId, GetDepth(), new TransformMatrix(matrix), new ArgbColor()));
                    }
                    if (downShape != null)
                    {
                        list.Add(new ButtonRecord(true, true, false,
                            false, downShape.GetShapeTag().CharacterId, GetDepth(), new TransformMatrix(matrix), new ArgbColor()));
                    }
                }
            }
            else
            {
                // Picture uses the element's own shape tag, drawn by BuildShape, with all four
                // flags set.
                list.Add(new ButtonRecord
                    (true, true, true, true, GetShapeTag().CharacterId, GetDepth(), new TransformMatrix(matrix), new ArgbColor()));
            }
            this.GetCharacter().SetButtonRecords(list);
            // The event list always starts empty here, and HandleEvent adds events only after
            // rebuilding.
            this.GetCharacter().Events = new EventList();
            this.GetCharacter().Flags = (ushort)((this.objectKind == ObjectKind.Button) ? 24 : 10);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Build()
        {
            // BuildShape runs first, so the Picture shape tag already holds its rectangle when
            // BuildCharacter puts that tag's character id into a record.
            BuildShape();
            BuildCharacter();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Commit()
        {
            // Nothing is appended while NO3xDyheI() returns true.
            if (!NO3xDyheI())
            {
                // Order matters. The Picture shape tag and the bitmap shapes' items are appended
                // before the character whose button records reference their ids.
                if (objectKind == ObjectKind.Picture)
                {
                    W4jnc9Ulc().AddItem(GetShapeTag());
                }

                // Each bitmap shape commits itself first, and then its own W4jnc9Ulc() items are
                // copied into this element's list.
                if (normalShape != null)
                {
                    normalShape.Commit();
                    W4jnc9Ulc().AddRange(normalShape.W4jnc9Ulc());
                }
                if (enableShape != null)
                {
                    enableShape.Commit();
                    W4jnc9Ulc().AddRange(enableShape.W4jnc9Ulc());
                }
                if (downShape != null)
                {
                    downShape.Commit();
                    W4jnc9Ulc().AddRange(downShape.W4jnc9Ulc());
                }

                W4jnc9Ulc().AddItem(this.GetCharacter());
                ss3tLVL5R(true);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Initialize()
        {
            // A depth of 0 means none has been reserved yet. Any kind other than Hotspot or
            // Button, Picture included, takes its depth from the Picture category.
            if (GetDepth() == 0)
            {
                if (objectKind == ObjectKind.Hotspot)
                {
                    SetDepth(nb().yk().NextIdFor(IdCategory.Hotspot));
                }
                else if (objectKind == ObjectKind.Button)
                {
                    SetDepth(nb().yk().NextIdFor(IdCategory.Button));
                }
                else
                {
                    SetDepth(nb().yk().NextIdFor(IdCategory.Picture));
                }
            }
            // Runs on every call, even when the depth was already set, and pairs the depth with
            // the current character's id.
            this.GetDepthEntries().Add(new DepthEntry
                (GetDepth(), GetCharacter().CharacterId));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Refresh()
        {
            // Nothing is committed until an event has been stored in lastEvent by one of the Add
            // methods.
            if (lastEvent == null)
            {
                return;
            }

            // Also returns early when OwR0OGwPX() is true. Otherwise the steps run in a fixed
            // order: commit, then flush, then tnsE139gP(true).
            if (OwR0OGwPX())
            {
                return;
            }

            Commit();
            Flush();
            tnsE139gP(true);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="item"></param>
        /// <param name="maker"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void HandleEvent(Channel item, ChainNode maker)
        {
            // A null item leaves the element unchanged.
            if (item == null)
            {
                return;
            }

            // PlaySound always rebuilds, skipping the lastEvent comparison that other kinds go
            // through.
            if (item.qbPrl7uof == ElementKind.PlaySound)
            {
                // Every branch uses the same rebuild sequence. It attaches to maker, clears this
                // element's W4jnc9Ulc() list, creates a new character and puts it back in the
                // list. As a result, only the events added below remain on the character.
                Attach(maker);
                W4jnc9Ulc().Clear();
                BuildCharacter();
                W4jnc9Ulc().AddItem(GetCharacter());

                DefineFontTag[] acts = maker.GetWriter().ToArray();

                // The writer's tags are scanned only when there are two or more. With exactly one
                // tag the plain path below is taken, even if that tag is a SymbolClassTag.
                if (acts != null && acts.Length > 1)
                {
                    SymbolClassTag actPlaySound;
                    // Every SymbolClassTag found adds its own event, so two such tags give two
                    // events. When jBHfIelH4 is 0, the event targets the name of the tag's first
                    // symbol.
                    foreach (DefineFontTag act in acts)
                    {
                        actPlaySound = (object)act as SymbolClassTag;
                        if (actPlaySound != null)
                        {
                            if (item.jBHfIelH4 == 0)
                            {
                                AddStringEvent(item.qbPrl7uof, actPlaySound.GetSymbols()[0].GetName());
                            }
                            else
                            {
                                AddShortEvent(item.qbPrl7uof, item.jBHfIelH4);
                            }
                        }
                    }
                    // The element is added to maker's children once, after the loop, even if no
                    // SymbolClassTag was found.
                    maker.GetChildren().Add(this);
                }
                else
                {
                    if (item.jBHfIelH4 == 0)
                    {
                        AddEvent(item.qbPrl7uof);
                    }
                    else
                    {
                        AddShortEvent(item.qbPrl7uof, item.jBHfIelH4);
                    }
                    maker.GetChildren().Add(this);
                }
            }
            else
            {
                if (lastEvent != null)
                {
                    // With a previous event, a rebuild happens only when OwR0OGwPX() is true and
                    // either the kind or the jBHfIelH4 value differs. For example, a second call
                    // with the same kind and index 3 returns without any change.
                    if (OwR0OGwPX() && (item.qbPrl7uof != lastEvent.qbPrl7uof || item.jBHfIelH4 != lastEvent.jBHfIelH4))
                    {
                        Attach(maker);
                        W4jnc9Ulc().Clear();
                        BuildCharacter();
                        W4jnc9Ulc().AddItem(this.GetCharacter());

                        if (item.jBHfIelH4 == 0)
                        {
                            AddEvent(item.qbPrl7uof);
                        }
                        else
                        {
                            AddShortEvent(item.qbPrl7uof, item.jBHfIelH4);
                        }
                        maker.GetChildren().Add(this);
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // This is the first event for the element, so it is rebuilt without any
                    // comparison.
                    Attach(maker);
                    W4jnc9Ulc().Clear();
                    BuildCharacter();
                    W4jnc9Ulc().AddItem(this.GetCharacter());

                    if (item.jBHfIelH4 == 0)
                    {
                        AddEvent(item.qbPrl7uof);
                    }
                    else
                    {
                        AddShortEvent(item.qbPrl7uof, item.jBHfIelH4);
                    }
                    maker.GetChildren().Add(this);
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="etype"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddEvent(ElementKind etype)
        {
            EventEncoder act = new EventEncoder();

            // Makes sure a list exists before adding to it, whatever state Events is in.
            if (GetCharacter().Events == null)
            {
                GetCharacter().Events = new EventList();
            }

            // When NotRenderEventListener is set, nothing is added and lastEvent keeps its
            // previous value. If no other event was ever recorded, Refresh then stays a no-op.
            if (!NorvoLix.Converters.FenviTecConverter.NotRenderEventListener)
            {
                GetCharacter().Events.Add(act.BuildMovieClipScript(etype));
                lastEvent = new Channel(etype);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="etype"></param>
        /// <param name="target"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddStringEvent(ElementKind etype, System.String target)
        {
            EventEncoder act = new EventEncoder();

            if (GetCharacter().Events == null)
            {
                GetCharacter().Events = new EventList();
            }

            // Unlike AddEvent and AddShortEvent, this path does not check NotRenderEventListener.
            // It always adds the script and updates lastEvent.
            GetCharacter().Events.Add(act.BuildMediaScript(etype, target));
            lastEvent = new Channel(etype);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddShortEvent(ElementKind etype, System.Int16 index)
        {
            // The index goes both to the encoder constructor and to BuildPushScript.
            EventEncoder act = new EventEncoder(index);
            if (GetCharacter().Events == null)
            {
                GetCharacter().Events = new EventList();
            }

            if (!NorvoLix.Converters.FenviTecConverter.NotRenderEventListener)
            {
                GetCharacter().Events.Add(act.BuildPushScript(etype, index));
                // Storing the index lets HandleEvent tell apart events of the same kind that have
                // different jBHfIelH4 values.
                lastEvent = new Channel(etype) { jBHfIelH4 = index };
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddTextEvent(ElementKind etype, System.String target, System.String url)
        {
            EventEncoder act = new EventEncoder();

            if (GetCharacter().Events == null)
            {
                GetCharacter().Events = new EventList();
            }

            GetCharacter().Events.Add(act.BuildCallScript(target, url));
            // Target and Url are stored here, but HandleEvent compares only the kind and
            // jBHfIelH4. Differing targets alone therefore do not count as a new event there.
            lastEvent = new Channel(etype) { Target = target, Url = url };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override ConvertedElement Clone()
        {
            // Uses the bounds constructor with an empty rectangle, so the copy keeps the kind but
            // gets zero bounds and no bitmap shapes. Its character is newly built and has no
            // events. The values of nb() and mcXrVZIlhH() are passed as the container and
            // foreground arguments.
            var item = new SlideObject(objectKind, nb(), default(System.Drawing.Rectangle), mcXrVZIlhH());
            return item;
        }
    }
}
