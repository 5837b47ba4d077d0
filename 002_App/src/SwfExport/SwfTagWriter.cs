/*
 * Walks a document model as a visitor and turns each element into SWF tags. Shapes, text, buttons,
 * sounds, bitmaps and sprites are defined on the movie, while placements, removals, started sounds
 * and frame ends go to whichever tag list is current. Visit(MovieDocument) is the entry point: it
 * creates the header and movie, points the current list at the movie and walks the root frames, so
 * the other visits rely on it having run first. The characterIds table keeps the id given to each
 * model object so later placements, removals and button records can refer to it, and each
 * definition visit checks it first so a shared object is defined once. Sizes and positions are
 * multiplied by 20 because SWF measures in twips, twenty to a pixel.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Text;
using System.IO.Compression;
using System.Collections;
namespace SwfExport{
/// <summary>
/// Each Visit override handles one model type and is reached through the model's Compile or Accept
/// calls; Init, swfVersion, SetSwfVersion and outputStream come from ShapeCompiler.
/// </summary>
internal class SwfTagWriter : ShapeCompiler
{
/// <summary>
/// Maps each defined model object (shape, text, button, sound, picture, sprite timeline, tween) to
/// the character id it was given.
/// </summary>
private System.Collections.Hashtable characterIds;
/// <summary>
/// Tracks which font keys already have a font tag and its id, so each distinct font key is added to
/// the movie once.
/// </summary>
private CharacterMap fontMap;
/// <summary>
/// The movie under construction; it is null until Visit(MovieDocument) creates it, and all new
/// character ids come from it.
/// </summary>
private MovieBuilder movie;
/// <summary>
/// Tag list that frame-level tags (placements, removals, start sounds, frame ends) go to; it is the
/// movie at top level and a sprite while a nested timeline is walked.
/// </summary>
private TagList currentTags;
internal SwfTagWriter(System.IO.Stream stream)
{
// Init is virtual, so the override below runs here and gives the instance a fresh id table and
// font map before the stream is stored.
Init();
outputStream=stream;
}
/// <summary>
/// Resets both lookup tables after the base state is reset, so a call to Init starts id and font
/// tracking from empty.
/// </summary>
protected override void Init()
{
base.Init();
characterIds=new System.Collections.Hashtable();
fontMap=new CharacterMap();
}
/// <summary>
/// Returns null for a null style. The width is converted to twips and cast to UInt16, so a width of
/// 2.5 becomes 50; withAlpha picks an RGBA color over RGB.
/// </summary>
private LineStyleRecord CreateLineStyle(LineStyle style, bool withAlpha,PointList points)
{
if(style==null)
{
return null;
}
LineStyleRecord record=new LineStyleRecord();
record.SetWidth((System.UInt16)(style.GetWidth()*20));
if(withAlpha)
{
record.SetColor(RgbaColor.FromColor(style.GetColor()));
}
else
{
record.SetColor(RgbColor.FromColor(style.GetColor()));
}
return record;
}
/// <summary>
/// Dispatches on the runtime type of the fill; a fill that is neither SolidFill nor GradientFill
/// yields null.
/// </summary>
private FillStyleRecord CreateFillStyle(FillStyle fill, bool withAlpha, System.Drawing.Rectangle bounds)
{
if(fill is SolidFill)
{
return CreateSolidFill((SolidFill)fill,withAlpha,bounds);
}
else if(fill is GradientFill)
{
return CreateGradientFill((GradientFill)fill,withAlpha,bounds);
}
return null;
}
/// <summary>
/// Copies the single color, as RGBA when withAlpha is set and as RGB otherwise.
/// </summary>
private FillStyleRecord CreateSolidFill(SolidFill fill, bool withAlpha, System.Drawing.Rectangle bounds)
{
if(fill==null)
{
return null;
}
SolidFillStyleRecord record=new SolidFillStyleRecord();
if(withAlpha)
{
record.SetColor(RgbaColor.FromColor(fill.GetColor()));
}
else
{
record.SetColor(RgbColor.FromColor(fill.GetColor()));
}
return record;
}
/// <summary>
/// Linear gradients map to LinearGradient and every other gradient type to RadialGradient. Each
/// stop becomes a record whose ratio is cast to a byte, then a matrix centers and scales the
/// gradient onto the bounds.
/// </summary>
private FillStyleRecord CreateGradientFill(GradientFill fill, bool withAlpha, System.Drawing.Rectangle bounds)
{
if(fill==null)
{
return null;
}
FillStyleType fillType;
if(fill.GetGradientType() == GradientType.Linear)
{
fillType=FillStyleType.LinearGradient;
}
else
{
fillType=FillStyleType.RadialGradient;
}
GradientFillStyleRecord record=new GradientFillStyleRecord(fillType);
System.Collections.IEnumerator stops=fill.GetStops().GetEnumerator();
while(stops.MoveNext())
{
GradientStop stop=(GradientStop)stops.Current;
GradientRecord gradientRecord=new GradientRecord();
gradientRecord.SetRatio((System.Byte)stop.GetRatio());
if(withAlpha)
{
gradientRecord.SetColor(RgbaColor.FromColor(stop.GetColor()));
}
else
{
gradientRecord.SetColor(RgbColor.FromColor(stop.GetColor()));
}
// The Gradient is created on the first stop, so a fill with no stops is left without a gradient
// object.
if(record.GetGradient() ==null)
record.SetGradient(new Gradient());
record.GetGradient().AddRecord(gradientRecord);
}
// Center of the bounds in twips; bounds at (10,20) of size 100x40 give (1200, 800).
System.Int32 centerX=(bounds.Left+bounds.Width/2)*20;
System.Int32 centerY=(bounds.Top+bounds.Height/2)*20;
record.SetMatrix(new Matrix());
// SWF defines gradients on a square 32768 twips across, so each scale is the bounds size in twips
// over 32768; a width of 100 pixels gives 2000/32768, about 0.061.
System.Double scaleX=1/(32768/((System.Double)bounds.Width*20));
System.Double scaleY=1/(32768/((System.Double)bounds.Height*20));
record.GetMatrix().Translate(centerX,centerY);
record.GetMatrix().Scale(scaleX,scaleY);
return record;
}
internal override void Visit(GroupElement element)
{
}
/// <summary>
/// Builds the outline from quadratic curves around the center: a move to the top center, then 45
/// curves of 8 degrees each.
/// </summary>
internal override void Visit(Ellipse ellipse)
{
if(characterIds.Contains(ellipse))
{
return;
}
NorvoLix.Converters.Characters.ShapeCharacter shape=NorvoLix.Converters.Characters.ShapeCharacter.CreateByTypeId((System.UInt32)swfVersion);
// Bounds in twips: a rectangle at (10,20) of size 30x40 gives x from 200 to 800 and y from 400 to
// 1200.
System.Int32 xMin=ellipse.Rectangle.Left*20;
System.Int32 xMax=(ellipse.Rectangle.Width+ellipse.Rectangle.Left)*20;
System.Int32 yMin=ellipse.Rectangle.Top*20;
System.Int32 yMax=(ellipse.Rectangle.Top+ellipse.Rectangle.Height)*20;
shape.GetBounds().SetXMin(xMin);
shape.GetBounds().SetXMax(xMax);
shape.GetBounds().SetYMin(yMin);
shape.GetBounds().SetYMax(yMax);
// Shape types that are ShapeTag take RGBA colors; the others take RGB.
System.Boolean withAlpha=shape is ShapeTag ? true : false;
if(ellipse.LineStyle != null)
{
LineStyleRecord lineStyle=CreateLineStyle(ellipse.LineStyle,withAlpha,null);
shape.GetShapeData().GetLineStyles().Add(lineStyle);
}
if(ellipse.FillStyle !=null)
{
FillStyleRecord fillStyle= CreateFillStyle(ellipse.FillStyle,withAlpha,ellipse.Rectangle);
shape.GetShapeData().GetFillStyles().Add(fillStyle);
}
System.Drawing.Rectangle rectangle=ellipse.Rectangle;
// The start point is the top center in absolute twips; every curve record after it holds deltas.
StyleChangeRecord moveTo =new StyleChangeRecord((rectangle.Left+ellipse.Rectangle.Width/2)*20, ellipse.Rectangle.Top*20);
if(ellipse.LineStyle!=null)
{
// Style indexes count from 1 in SWF, so 1 selects the single style added above.
moveTo.SetLineStyle(1);
}
if(ellipse.FillStyle!=null)
{
moveTo.SetFillStyle(1);
}
shape.GetShapeData().GetRecords().Add(moveTo);
// Step is in degrees. The width and height below are the radii in twips, since half the size times
// 20 equals the size times 10.
System.Int32 step=8;
rectangle=ellipse.Rectangle;
System.Int32 width=rectangle.Width*10;
System.Int32 height=ellipse.Rectangle.Height*10;
// The last point is kept relative to the center and starts at the top, angle -90, where the cosine
// is 0 and the sine is -1.
System.Int32 lastX=0;
System.Int32 lastY=-height;
// Angles run -82, -74, and so on up to 270: 45 steps of 8 degrees that end back at the top and
// close the outline.
for (System.Int32 angle = step-90; angle <= 270; angle=angle+step)
{
System.Double anchorX = width * System.Math.Cos(MathHelper.DegreesToRadians(angle));
System.Double anchorY = height * System.Math.Sin(MathHelper.DegreesToRadians(angle));
// The control point lies off the new anchor along the direction angle-90, at the radius times
// tan(step/2). With step 8 the integer division gives exactly 4 degrees.
System.Double controlX = anchorX + width * System.Math.Tan(MathHelper.DegreesToRadians(step/2)) * System.Math.Cos(MathHelper.DegreesToRadians(angle-90));
System.Double controlY = anchorY + height * System.Math.Tan(MathHelper.DegreesToRadians(step/2)) * System.Math.Sin(MathHelper.DegreesToRadians(angle-90));
CurvedEdgeRecord curve=new CurvedEdgeRecord();
// The control delta is measured from the last truncated anchor and the anchor delta from the
// truncated control, so their sum is the truncated anchor minus lastX. The pen therefore lands
// exactly on each truncated anchor and rounding never builds up over the 45 curves.
curve.SetControlX((System.Int32)controlX-lastX);
curve.SetControlY((System.Int32)controlY-lastY);
curve.SetAnchorX((System.Int32)anchorX-(System.Int32)controlX);
curve.SetAnchorY((System.Int32)anchorY-(System.Int32)controlY);
shape.GetShapeData().GetRecords().Add(curve);
lastX=(System.Int32)anchorX;
lastY=(System.Int32)anchorY;
}
// The id is taken only after the shape is complete, and the object is recorded so later visits and
// placements find it.
System.UInt16 characterId=movie.NextCharacterId();
shape.CharacterId = characterId;
movie.Add(shape);
characterIds.Add(ellipse,characterId);
}
/// <summary>
/// Outlines the points with straight edges and closes back to the first point; a polygon already
/// defined, or one with no points, adds nothing and no id.
/// </summary>
internal override void Visit(Polygon polygon)
{
if(characterIds.Contains(polygon))
{
return;
}
if(polygon.GetPoints().Count==0)
{
return;
}
NorvoLix.Converters.Characters.ShapeCharacter shape=NorvoLix.Converters.Characters.ShapeCharacter.CreateByTypeId((System.UInt32)swfVersion);
System.Drawing.Rectangle bounds=polygon.GetBounds();
System.Int32 xMin=bounds.Left*20;
System.Int32 xMax=(bounds.Width+bounds.Left)*20;
System.Int32 yMin=bounds.Top*20;
System.Int32 yMax=(bounds.Top+bounds.Height)*20;
shape.GetBounds().SetXMin(xMin);
shape.GetBounds().SetXMax(xMax);
shape.GetBounds().SetYMin(yMin);
shape.GetBounds().SetYMax(yMax);
System.Boolean withAlpha= shape is ShapeTag ? true : false;
if(polygon.LineStyle != null)
{
LineStyleRecord lineStyle=CreateLineStyle(polygon.LineStyle,withAlpha,polygon.GetPoints());
shape.GetShapeData().GetLineStyles().Add(lineStyle);
}
if(polygon.FillStyle !=null)
{
FillStyleRecord fillStyle=CreateFillStyle(polygon.FillStyle,withAlpha,bounds);
shape.GetShapeData().GetFillStyles().Add(fillStyle);
}
// previous starts at the first point and is the origin of each edge delta.
System.Drawing.Point first =polygon.GetPoints().GetPoint(0);
System.Drawing.Point previous=new System.Drawing.Point(first.X,polygon.GetPoints().GetPoint(0).Y);
StyleChangeRecord moveTo=new StyleChangeRecord(previous.X*20, previous.Y*20);

if(polygon.LineStyle!=null)
{
moveTo.SetLineStyle(1);
}
if(polygon.FillStyle!=null)
{
moveTo.SetFillStyle(1);
}
shape.GetShapeData().GetRecords().Add(moveTo);
// The enumerator also yields point 0, which index skips because the move already went there. For
// (0,0),(10,0),(0,10) the edges are (200,0) and (-200,200), then the closing edge is (0,-200).
System.Collections.IEnumerator points=polygon.GetPoints().GetEnumerator();
System.Int32 index=0;
while(points.MoveNext())
{
if(index!=0)
{
System.Drawing.Point point=(System.Drawing.Point)points.Current;
System.Int32 deltaX=(point.X-previous.X)*20;
System.Int32 deltaY=(point.Y-previous.Y)*20;
StraightEdgeRecord edge=new StraightEdgeRecord(deltaX,deltaY);
shape.GetShapeData().GetRecords().Add(edge);
previous=point;
}
index++;
}
// The closing edge returns from the last point to the first; with a single point it is (0,0).
System.Drawing.Point start=polygon.GetPoints().GetPoint(0);
System.Int32 closeX=(start.X-previous.X)*20;
System.Int32 closeY=(start.Y-previous.Y)*20;
StraightEdgeRecord closingEdge=new StraightEdgeRecord(closeX,closeY);
shape.GetShapeData().GetRecords().Add(closingEdge);
System.UInt16 characterId=movie.NextCharacterId();
shape.CharacterId = characterId;
movie.Add(shape);
characterIds.Add(polygon,characterId);
}
/// <summary>
/// Like the polygon path but open and line-only: fewer than two points skip it, no fill style is
/// added and no closing edge is drawn.
/// </summary>
internal override void Visit(Polyline polyline)
{
if(characterIds.Contains(polyline))
{
return;
}
if(polyline.GetPoints().Count<2)
{
return;
}
NorvoLix.Converters.Characters.ShapeCharacter shape=NorvoLix.Converters.Characters.ShapeCharacter.CreateByTypeId((System.UInt32)swfVersion);
System.Drawing.Rectangle bounds=polyline.GetBounds();
System.Int32 xMin=bounds.Left*20;
System.Int32 xMax=(bounds.Width+bounds.Left)*20;
System.Int32 yMin=bounds.Top*20;
System.Int32 yMax=(bounds.Top+bounds.Height)*20;
shape.GetBounds().SetXMin(xMin);
shape.GetBounds().SetXMax(xMax);
shape.GetBounds().SetYMin(yMin);
shape.GetBounds().SetYMax(yMax);
if(polyline.LineStyle != null)
{
// Alpha is decided only when a line style exists, since the line style is the only colored part of
// a polyline.
System.Boolean withAlpha= shape is ShapeTag ? true : false;
LineStyleRecord lineStyle=CreateLineStyle(polyline.LineStyle,withAlpha,polyline.GetPoints());
shape.GetShapeData().GetLineStyles().Add(lineStyle);
}
System.Drawing.Point first =polyline.GetPoints().GetPoint(0);
System.Drawing.Point previous=new System.Drawing.Point(first.X,polyline.GetPoints().GetPoint(0).Y);
StyleChangeRecord moveTo=new StyleChangeRecord(previous.X*20, previous.Y*20);

if(polyline.LineStyle!=null)
{
moveTo.SetLineStyle(1);
}
shape.GetShapeData().GetRecords().Add(moveTo);
System.Collections.IEnumerator points=polyline.GetPoints().GetEnumerator();
System.Int32 index=0;
while(points.MoveNext())
{
if(index!=0)
{
System.Drawing.Point point=(System.Drawing.Point)points.Current;
System.Int32 deltaX=(point.X-previous.X)*20;
System.Int32 deltaY=(point.Y-previous.Y)*20;
StraightEdgeRecord edge=new StraightEdgeRecord(deltaX,deltaY);
shape.GetShapeData().GetRecords().Add(edge);
previous=point;
}
index++;
}
System.UInt16 characterId=movie.NextCharacterId();
shape.CharacterId = characterId;
movie.Add(shape);
characterIds.Add(polyline,characterId);
}
/// <summary>
/// Emits each frame's tags in a fixed order: removals, expansion of animated symbols, definitions
/// and placements of added entries, tweens, updates, and finally a ShowFrameTag. A null list
/// produces nothing.
/// </summary>
internal override void Visit(FrameList frames)
{
if(frames==null)
{
return;
}
// The frame count is read again on each pass of the loop.
for(System.UInt32 frame=0;frame<frames.GetFrameCount();frame++)
{
EntryCollection removed=frames.GetRemovedEntries(frame);
if(removed!=null)
{
System.Collections.IEnumerator removedEntries=removed.GetEnumerator();
while(removedEntries.MoveNext())
{
TimelineEntry entry=(TimelineEntry)removedEntries.Current;
// From version 3 a removal needs only the depth. Older versions also need the character id from
// characterIds, so the removed character must have been defined by an earlier visit.
if(swfVersion>=3)
{
RemoveObject2Tag removeTag=new RemoveObject2Tag((System.UInt16)entry.GetDepth());
currentTags.Tags.Append(removeTag);
}
else
{
System.UInt16 characterId=(System.UInt16)characterIds[entry.GetCharacter()];
RemoveObjectTag removeTag=new RemoveObjectTag(characterId,(System.UInt16)entry.GetDepth());
currentTags.Tags.Append(removeTag);
}
}
}
EntryCollection added=frames.GetAddedEntries(frame);
System.Collections.IEnumerator addedEntries = added.GetEnumerator();
// The first pass over added entries only expands animated symbols: Stretch inserts the symbol's
// frames over the entry's duration, SingleFrame over one frame, and Loop repeatedly.
while(addedEntries.MoveNext())
{
if(((TimelineEntry)addedEntries.Current).GetCharacter() !=null &&
((TimelineEntry)addedEntries.Current).GetCharacter() is AnimatedSymbol)
{
System.UInt32 duration=((TimelineEntry)addedEntries.Current).GetDuration();
AnimatedSymbol symbol=(AnimatedSymbol)((TimelineEntry)addedEntries.Current).GetCharacter();
if(symbol.GetPlayMode()==PlayMode.Stretch)
{
frames.InsertFrames(symbol.Frames,frame,duration);
}
else if(symbol.GetPlayMode()==PlayMode.SingleFrame)
{
frames.InsertFrames(symbol.Frames,frame,1);
}
else if(symbol.GetPlayMode()==PlayMode.Loop)
{
// Loop starts a copy at every multiple of the symbol's frame count inside the duration; a duration
// of 10 with a 4-frame symbol starts copies at frame, frame+4 and frame+8.
for(System.UInt32 start=frame;start<frame+duration;start+=symbol.Frames.GetFrameCount())
{
frames.InsertFrames(symbol.Frames,start,symbol.Frames.GetFrameCount());
}
}
}
}
// A fresh enumerator is needed because the first one is exhausted, and reading the collection
// again also sees what the insertions above changed.
added=frames.GetAddedEntries(frame);
addedEntries = added.GetEnumerator();
while(addedEntries.MoveNext())
{
// The character is compiled before its entry, so its definition comes before the placement and its
// id is in characterIds when the keyframe visits look it up. Animated symbols are compiled here
// but not placed themselves.
if(((TimelineEntry)addedEntries.Current).GetCharacter() != null)
{
((TimelineEntry)addedEntries.Current).GetCharacter().Compile(this);
}
if(((TimelineEntry)addedEntries.Current).GetCharacter() != null && !(((TimelineEntry)addedEntries.Current).GetCharacter() is AnimatedSymbol))
{
((TimelineEntry)addedEntries.Current).Compile(this);
}
}

TweenCollection tweens=frames.GetTweens(frame);
System.Collections.IEnumerator tweenEntries = tweens.GetEnumerator();
while(tweenEntries.MoveNext())
{
((TweenBase)tweenEntries.Current).Compile(this);
}

// Updated entries are compiled after the tweens, still inside the same frame.
EntryCollection updated=frames.GetUpdatedEntries(frame);
System.Collections.IEnumerator updatedEntries=updated.GetEnumerator();
while(updatedEntries.MoveNext())
{
((TimelineEntry)updatedEntries.Current).Compile(this);
}

// Every frame ends with a ShowFrameTag in the current list, including frames with no other tags.
currentTags.Tags.Append(new ShowFrameTag());
}
}
/// <summary>
/// Defines each present state's sound and character first, then adds one ButtonRecord per state, so
/// the button's own id is taken after all of theirs.
/// </summary>
internal override void Visit(ButtonSymbol button)
{
if(characterIds.Contains(button))
{
return;
}
DefineButton2Tag buttonTag=new DefineButton2Tag();
buttonTag.SetTrackAsMenu(false);
ButtonRecord upRecord;
if(button.HasUpState())
{
if(button.GetUpState().GetSoundInstance() != null &&
button.GetUpState().GetSoundInstance().GetSound()!=null)
{
button.GetUpState().GetSoundInstance().GetSound().Compile(this);
}
button.GetUpState().GetCharacter().Compile(this);
upRecord=new ButtonRecord();
upRecord.SetStateUp(true);
// The up record also stands in for any missing state: a button with only an up state gives one
// record flagged for up, over, down and hit.
upRecord.SetStateOver(button.HasOverState() ? false : true);
upRecord.SetStateDown(button.HasDownState() ? false : true);
upRecord.SetStateHitTest(button.HasHitState() ? false : true);
upRecord.SetDepth((System.UInt16)button.GetUpState().GetDepth());
// A character that got no id, such as a polygon with no points, leaves the record's character id
// unset.
if(characterIds.Contains(button.GetUpState().GetCharacter()))
{
upRecord.SetCharacterId((System.UInt16)characterIds[button.GetUpState().GetCharacter()]);
}
upRecord.SetMatrix(CreateMatrix(button.GetUpState()));
upRecord.SetColorTransform(CreateColorTransform(button.GetUpState()));
buttonTag.GetRecords().Add(upRecord);
}
if(button.HasOverState())
{
if(button.GetOverState().GetSoundInstance() != null &&
button.GetOverState().GetSoundInstance().GetSound()!=null)
{
button.GetOverState().GetSoundInstance().GetSound().Compile(this);
}
button.GetOverState().GetCharacter().Compile(this);
ButtonRecord overRecord=new ButtonRecord();
overRecord.SetStateUp(false);
overRecord.SetStateOver(true);
overRecord.SetStateDown(false);
overRecord.SetStateHitTest(false);
overRecord.SetDepth((System.UInt16)button.GetOverState().GetDepth());
if(characterIds.Contains(button.GetOverState().GetCharacter()))
{
overRecord.SetCharacterId((System.UInt16)characterIds[button.GetOverState().GetCharacter()]);
}
overRecord.SetMatrix(CreateMatrix(button.GetOverState()));
overRecord.SetColorTransform(CreateColorTransform(button.GetOverState()));
buttonTag.GetRecords().Add(overRecord);
}
if(button.HasDownState())
{
if(button.GetDownState().GetSoundInstance() != null &&
button.GetDownState().GetSoundInstance().GetSound()!=null)
{
button.GetDownState().GetSoundInstance().GetSound().Compile(this);
}
button.GetDownState().GetCharacter().Compile(this);
ButtonRecord downRecord=new ButtonRecord();
downRecord.SetStateUp(false);
downRecord.SetStateOver(false);
downRecord.SetStateDown(true);
downRecord.SetStateHitTest(false);
downRecord.SetDepth((System.UInt16)button.GetDownState().GetDepth());
if(characterIds.Contains(button.GetDownState().GetCharacter()))
{
downRecord.SetCharacterId((System.UInt16)characterIds[button.GetDownState().GetCharacter()]);
}
downRecord.SetMatrix(CreateMatrix(button.GetDownState()));
downRecord.SetColorTransform(CreateColorTransform(button.GetDownState()));
buttonTag.GetRecords().Add(downRecord);
}
if(button.HasHitState())
{
if(button.GetHitState().GetSoundInstance() != null &&
button.GetHitState().GetSoundInstance().GetSound()!=null)
{
button.GetHitState().GetSoundInstance().GetSound().Compile(this);
}
button.GetHitState().GetCharacter().Compile(this);
ButtonRecord hitRecord=new ButtonRecord();
hitRecord.SetStateUp(false);
hitRecord.SetStateOver(false);
hitRecord.SetStateDown(false);
hitRecord.SetStateHitTest(true);
hitRecord.SetDepth((System.UInt16)button.GetHitState().GetDepth());
if(characterIds.Contains(button.GetHitState().GetCharacter()))
{
hitRecord.SetCharacterId((System.UInt16)characterIds[button.GetHitState().GetCharacter()]);
}
hitRecord.SetMatrix(CreateMatrix(button.GetHitState()));
hitRecord.SetColorTransform(CreateColorTransform(button.GetHitState()));
buttonTag.GetRecords().Add(hitRecord);
}
System.UInt16 characterId=movie.NextCharacterId();
buttonTag.CharacterId = characterId;
movie.Add(buttonTag);
// Sounds are attached by a separate tag that shares the button's id and is added after the button
// tag; each sound id comes from the sound compiled in that state's block above.
if(button.HasSounds())
{
DefineButtonSoundTag soundTag =new DefineButtonSoundTag();
soundTag.CharacterId = characterId;
if(button.HasUpState() && button.GetUpState().GetSoundInstance() !=null)
{
soundTag.SetUpSoundId((System.UInt16)characterIds[button.GetUpState().GetSoundInstance().GetSound()]);
soundTag.SetUpSoundInfo(CreateSoundInfo(button.GetUpState().GetSoundInstance()));
}
if(button.HasOverState() && button.GetOverState().GetSoundInstance() !=null)
{
soundTag.SetOverSoundId((System.UInt16)characterIds[button.GetOverState().GetSoundInstance().GetSound()]);
soundTag.SetOverSoundInfo(CreateSoundInfo(button.GetOverState().GetSoundInstance()));
}
if(button.HasDownState() && button.GetDownState().GetSoundInstance() !=null)
{
soundTag.SetDownSoundId((System.UInt16)characterIds[button.GetDownState().GetSoundInstance().GetSound()]);
soundTag.SetDownSoundInfo(CreateSoundInfo(button.GetDownState().GetSoundInstance()));
}
if(button.HasHitState() && button.GetHitState().GetSoundInstance() !=null)
{
soundTag.SetHitSoundId((System.UInt16)characterIds[button.GetHitState().GetSoundInstance().GetSound()]);
soundTag.SetHitSoundInfo(CreateSoundInfo(button.GetHitState().GetSoundInstance()));
}
movie.Add(soundTag);
}
characterIds.Add(button,characterId);
}
/// <summary>
/// Color transform for a button state: StyleKeyframe entries get a default transform and other
/// entries are cast to Keyframe. Channels the keyframe does not set keep the transform's defaults.
/// </summary>
private ColorMultiplier CreateColorTransform(TimelineEntry entry)
{
if(entry is StyleKeyframe)
{
return new ColorMultiplier();
}
Keyframe keyframe=(Keyframe)entry;
ColorMultiplier transform=new ColorMultiplier();
if(keyframe.HasColorMultiplier() || keyframe.HasColorAddition())
{
if(keyframe.HasColorMultiplier())
{
transform.SetRedMultiplier(keyframe.GetColorMultiplier().Red);
transform.SetGreenMultiplier(keyframe.GetColorMultiplier().Green);
transform.SetBlueMultiplier(keyframe.GetColorMultiplier().Blue);
transform.SetAlphaMultiplier(keyframe.GetColorMultiplier().Alpha);
}
if(keyframe.HasColorAddition())
{
transform.SetRedAddition(keyframe.GetColorAddition().Red);
transform.SetGreenAddition(keyframe.GetColorAddition().Green);
transform.SetBlueAddition(keyframe.GetColorAddition().Blue);
transform.SetAlphaAddition(keyframe.GetColorAddition().Alpha);
}
}
return transform;
}
/// <summary>
/// Starts from the keyframe position in twips and applies translation, skew, rotation and scale in
/// that order, the same order Visit(Keyframe) uses; StyleKeyframe entries get a default matrix.
/// </summary>
private Matrix CreateMatrix(TimelineEntry entry)
{
if(entry is StyleKeyframe)
{
return new Matrix();
}
Keyframe keyframe=(Keyframe)entry;
Matrix matrix=new Matrix(keyframe.GetPosition().X*20,keyframe.GetPosition().Y*20);
if(keyframe.HasTranslation())
{
matrix.Translate(keyframe.TranslateX*20,keyframe.TranslateY*20);
}
if(keyframe.HasSkew())
{
matrix.Skew(keyframe.SkewX,keyframe.SkewY);
}
if(keyframe.HasRotation())
{
matrix.Rotate(keyframe.Rotation);
}
if(keyframe.HasScale())
{
matrix.Scale(keyframe.ScaleX,keyframe.ScaleY);
}
return matrix;
}
/// <summary>
/// Turns a nested timeline into a sprite. currentTags points at the sprite while its frames are
/// walked, so frame tags land inside it, and is then restored. Characters defined during the walk
/// still go to the movie ahead of the sprite, and the sprite's id is taken after theirs.
/// </summary>
internal override void Visit(NorvoLix.Converters.Timelines.Timeline timeline)
{
if(characterIds.Contains(timeline))
{
return;
}
DefineSpriteTag sprite=new DefineSpriteTag();
TagList previousTags=currentTags;
currentTags=sprite;
timeline.Frames.Accept(this);
// Restoring the saved list keeps nesting right: a sprite inside a sprite returns to its parent's
// list, not to the movie.
currentTags=previousTags;
System.UInt16 characterId=movie.NextCharacterId();
sprite.CharacterId = characterId;
movie.Add(sprite);
characterIds.Add(timeline,characterId);
}
/// <summary>
/// Copies the loop count, sync stop and in and out points; only Medium priority sets the
/// no-multiple flag. Envelope points, when present, are copied in order with the position cast to
/// UInt32 and the levels to UInt16.
/// </summary>
private SoundInfo CreateSoundInfo(SoundInstance instance)
{
SoundInfo info=new SoundInfo();
info.SetLoopCount((System.UInt16)instance.GetLoopCount());
if(instance.GetPriority() == Priorities.PriorityLevel.Medium)
{
info.SetSyncNoMultiple(true);
}
info.SetSyncStop(instance.GetSyncStop());
info.SetInPoint((System.UInt32)instance.GetInPoint());
info.SetOutPoint((System.UInt32)instance.GetOutPoint());
if(instance.GetEnvelope()!=null)
{
System.Collections.IEnumerator points=instance.GetEnvelope().GetPoints().GetEnumerator();
while(points.MoveNext())
{
SoundEnvelopeRecord record=new SoundEnvelopeRecord();
record.SetPosition((System.UInt32)((EnvelopePoint)points.Current).GetPosition());
record.SetLeftLevel((System.UInt16)((EnvelopePoint)points.Current).GetLeftLevel());
record.SetRightLevel((System.UInt16)((EnvelopePoint)points.Current).GetRightLevel());
info.GetEnvelope().Add(record);
}
}
return info;
}
/// <summary>
/// Defines the sound on first use, then starts it in the current list, so a sound in a sprite's
/// frame starts from inside that sprite. An instance with no sound adds nothing.
/// </summary>
internal override void Visit(SoundInstance instance)
{
if(instance.GetSound()==null)
{
return;
}
if(!characterIds.Contains(instance.GetSound()))
{
instance.GetSound().Compile(this);
}
System.UInt16 soundId=(System.UInt16)characterIds[instance.GetSound()];
StartSoundTag startSound=new StartSoundTag();
startSound.SetSoundId(soundId);
startSound.SetSoundInfo(CreateSoundInfo(instance));
currentTags.Add(startSound);
}
/// <summary>
/// Takes the id before parsing, reads the MP3 data for sample rate, channel mode and frame count,
/// then adds a stream head tag and a define tag to the movie.
/// </summary>
internal override void Visit(Sound sound)
{
if(characterIds.Contains(sound))
{
return;
}
System.UInt16 soundId=movie.NextCharacterId();
Mp3Reader reader=new Mp3Reader();
reader.Load(sound.Data);
reader.Parse();
SoundStreamHeadTag header=new SoundStreamHeadTag();
header.SetPlaybackSoundSize(1);
// Rates 5512, 11025, 22050 and 44100 map to codes 0 to 3; any other rate falls back to 3, the same
// code as 44100.
switch(reader.GetSampleRate())
{
case 5512:
header.SetPlaybackRate(0);
break;
case 11025:
header.SetPlaybackRate(1);
break;
case 22050:
header.SetPlaybackRate(2);
break;
case 44100:
header.SetPlaybackRate(3);
break;
default:
header.SetPlaybackRate(3);
break;
}
DefineSoundTag defineSound=DefineSoundTag.Create(soundId,sound.Data);
defineSound.SetFormat(SoundFormat.Mp3);
switch(reader.GetSampleRate())
{
case 5512:
defineSound.SetRate(0);
break;
case 11025:
defineSound.SetRate(1);
break;
case 22050:
defineSound.SetRate(2);
break;
case 44100:
defineSound.SetRate(3);
break;
default:
defineSound.SetRate(3);
break;
}
defineSound.SetSampleSize(1);
// Stereo and joint stereo both count as two-channel sound; every other channel mode is written as
// mono.
if(reader.GetChannelMode()==ChannelMode.Stereo || reader.GetChannelMode() == ChannelMode.JointStereo)
{
defineSound.SetSoundType(1);
}
else
{
defineSound.SetSoundType(0);
}
// The sample count takes 1152 samples per MP3 frame, so 100 frames give 115200.
defineSound.SetSampleCount((System.UInt32)(1152*reader.GetFrameCount()));
movie.Add(header);
movie.Add(defineSound);
characterIds.Add(sound,soundId);
}
/// <summary>
/// Registers the font once per FontKey and adds its tag to the movie the first time it is seen.
/// Static text stops there without an id entry, so a later visit repeats only the font check. Modes
/// other than Static and Dynamic add nothing beyond the font.
/// </summary>
internal override void Visit(InputText text)
{
if(characterIds.Contains(text))
{
return;
}
FontKey fontKey=FontKey.FromInputText(text);
if(!fontMap.Contains(fontKey))
{
fontMap.Register(fontKey,movie.NextCharacterId());
movie.Add(fontMap.GetFontTag(fontKey));
}
if(text.Mode==TextMode.Static)
{
return;
}
else if(text.Mode == TextMode.Dynamic)
{
EditTextTags.EditTextTag editText=new EditTextTags.EditTextTag();
editText.CharacterId = movie.NextCharacterId();
editText.SetFontId(fontMap.GetFontTag(fontKey).CharacterId);
// Font height in twips: a font size of 12 gives 240, cast to UInt16.
editText.SetFontHeight((System.UInt16)(fontKey.GetFont().Size*20));
editText.SetHtml(text.IsHtml());
System.Boolean readOnly= text.GetInputMode() == InputMode.ReadOnly? true : false;
editText.SetReadOnly(readOnly);
editText.SetAutoSize(true);
System.Boolean multiline= text.GetInputMode() == InputMode.Multiline ? true : false;
editText.SetMultiline(multiline);
System.Boolean password= text.GetInputMode()==InputMode.Multiline || text.GetInputMode()==InputMode.Password ? true : false;
editText.SetPassword(password);
editText.SetUseOutlines(false);
// Initial text is set only for non-empty text, and it goes through BuildHtmlText.
if(text.Text !=null && text.Text != string.Empty)
{
editText.SetInitialText(BuildHtmlText(text));
}
editText.SetWordWrap(false);
editText.SetSelectable(false);
editText.SetReadOnly(false);
editText.SetAutoKern(text.GetIsBold());
editText.SetAlignmentValue((System.Byte)text.Alignment);
if(text.GetFontName() !=null && text.GetFontName() != string.Empty)
{
editText.SetVariableName(text.GetFontName());
}
editText.SetBounds(new Bounds(text.Size.Width*20, text.Size.Height*20));
editText.SetTextColor(RgbaColor.FromColor(text.Color));
// Margins, indent and leading are converted to twips and cast to UInt16.
editText.SetLeftMargin((System.UInt16)(((TextElement)text).LeftMargin*20));
editText.SetRightMargin((System.UInt16)(((TextElement)text).RightMargin*20));
editText.SetIndent((System.UInt16)(((TextElement)text).Indent*20));
editText.SetLeading((System.UInt16)(((TextElement)text).Leading*20));

movie.Add(editText);
characterIds.Add(text,editText.CharacterId);
}
}
/// <summary>
/// Always builds an edit text field. Unlike the input text path it has no mode check, sets the
/// initial text directly without BuildHtmlText, and takes its final read-only flag from
/// GetIsLocked.
/// </summary>
internal override void Visit(TextNodes.TextNode node)
{
if(characterIds.Contains(node))
{
return;
}
FontKey fontKey=FontKey.FromTextNode(node);
if(!fontMap.Contains(fontKey))
{
fontMap.Register(fontKey,movie.NextCharacterId());
movie.Add(fontMap.GetFontTag(fontKey));
}
EditTextTags.EditTextTag editText=new EditTextTags.EditTextTag();
editText.CharacterId = movie.NextCharacterId();
editText.SetFontId(fontMap.GetFontTag(fontKey).CharacterId);
editText.SetFontHeight((System.UInt16)(fontKey.GetFont().Size*20));
editText.SetHtml(node.GetIsItalic());
System.Boolean readOnly= node.GetAlignment() == InputMode.ReadOnly ? true : false;
editText.SetReadOnly(readOnly);
editText.SetAutoSize(false);
System.Boolean multiline= node.GetAlignment() == InputMode.Multiline ? true : false;
editText.SetMultiline(multiline);
System.Boolean password= node.GetAlignment()== InputMode.Multiline || node.GetAlignment()== InputMode.Password ? true : false;
editText.SetPassword(password);
editText.SetUseOutlines(false);
editText.SetInitialText(((TextElement)node).Text);
editText.SetWordWrap(false);
editText.SetSelectable(false);
editText.SetReadOnly(node.GetIsLocked());
editText.SetAutoKern(node.GetIsBold());
editText.SetAlignmentValue((System.Byte)node.Alignment);
if(node.GetFontName() !=null && node.GetFontName() != string.Empty)
{
editText.SetVariableName(node.GetFontName());
}
editText.SetBounds(new Bounds(node.Size.Width*20, node.Size.Height*20));
editText.SetTextColor(RgbaColor.FromColor(node.Color));
editText.SetLeftMargin((System.UInt16)(((TextElement)node).LeftMargin*20));
editText.SetRightMargin((System.UInt16)(((TextElement)node).RightMargin*20));
editText.SetIndent((System.UInt16)(((TextElement)node).Indent*20));
editText.SetLeading((System.UInt16)(((TextElement)node).Leading*20));
// Max length is set only for a positive indent level; zero or less leaves it unset.
if(node.GetIndentLevel() >0)
{
editText.SetMaxLength((System.UInt16)node.GetIndentLevel());
}
movie.Add(editText);
characterIds.Add(node,editText.CharacterId);
}
/// <summary>
/// Static labels become a text tag with one glyph record, and dynamic labels become an edit text
/// field with markup from BuildHtmlText. Other modes add only the font.
/// </summary>
internal override void Visit(TextLabel label)
{
if(characterIds.Contains(label))
{
return;
}
FontKey fontKey=FontKey.FromTextLabel(label);
if(!fontMap.Contains(fontKey))
{
fontMap.Register(fontKey,movie.NextCharacterId());
movie.Add(fontMap.GetFontTag(fontKey));
}
if(label.Mode== TextMode.Static)
{
// Glyphs for the label's characters are added to the font before the text record that uses them is
// built.
fontMap.AddGlyphs(fontKey,label.Text);
{
DefineTextTagBase textTag=null;
// Version 3 and later use DefineText2Tag with RGBA color; older versions use DefineTextTag with
// RGB.
if(swfVersion>=3)
{
textTag=new DefineText2Tag();
}
else
{
textTag=new DefineTextTag();
}
textTag.CharacterId = movie.NextCharacterId();
textTag.GetBounds().SetRectangle(new System.Drawing.Rectangle(0,0,label.Size.Width,label.Size.Height));
TextRecord record=new TextRecord();
record.SetFontId(fontMap.GetFontTag(fontKey).CharacterId);
record.SetTextHeight((System.UInt16)(fontKey.GetFont().Size*20));
// The Y offset equals the font height in twips, so the baseline sits one font height below the top
// of the tag's bounds.
record.SetYOffset((System.Int16)(fontKey.GetFont().Size*20));
if(swfVersion>=3)
{
record.SetTextColor(RgbaColor.FromColor(label.Color));
}
else
{
record.SetTextColor(RgbColor.FromColor(label.Color));
}
// Whitespace characters get no glyph entry; "a b" yields entries for a and b only.
System.Collections.IEnumerator characters=label.Text.GetEnumerator();
while(characters.MoveNext())
{
if(!char.IsWhiteSpace((char)characters.Current))
{
record.GetGlyphs().Add(new GlyphEntry(((char)characters.Current)));
}
}
textTag.GetRecords().Add(record);
movie.Add(textTag);
characterIds.Add(label,textTag.CharacterId);
return;
}
}
else if(label.Mode == TextMode.Dynamic)
{
EditTextTags.EditTextTag editText=new EditTextTags.EditTextTag();
editText.CharacterId = movie.NextCharacterId();
editText.SetFontId(fontMap.GetFontTag(fontKey).CharacterId);
editText.SetFontHeight((System.UInt16)(fontKey.GetFont().Size*20));
editText.SetHtml(true);
editText.SetReadOnly(false);
editText.SetAutoSize(true);
editText.SetMultiline(false);
editText.SetUseOutlines(false);
editText.SetInitialText(BuildHtmlText(label));
editText.SetWordWrap(true);
editText.SetSelectable(false);
editText.SetAutoKern(false);
editText.SetAlignmentValue((System.Byte)label.Alignment);
editText.SetBounds(new Bounds(label.Size.Width*20, label.Size.Height*20));
editText.SetTextColor(RgbaColor.FromColor(label.Color));
editText.SetLeftMargin((System.UInt16)(label.LeftMargin*20));
editText.SetRightMargin((System.UInt16)(label.RightMargin*20));
editText.SetIndent((System.UInt16)(label.Indent*20));
editText.SetLeading((System.UInt16)(label.Leading*20));
movie.Add(editText);
characterIds.Add(label,editText.CharacterId);
return;
}
}
/// <summary>
/// Concatenates decoded fragments around the element's alignment, font face, size, color, letter
/// spacing, link and text. The fragments after the text mirror those before it in reverse order
/// (italic, bold, link, font), each under the same condition, followed by one final fragment. An
/// alignment the switch does not list appends nothing.
/// </summary>
private System.String BuildHtmlText(TextElement element)
{
System.Text.StringBuilder html=new System.Text.StringBuilder();
html.Append(StringDecoder.Decode(""));
switch(element.Alignment)
{
case TextAlign.Left:
html.Append(StringDecoder.Decode("bABlAGYAdAA="));
break;
case TextAlign.Right:
html.Append(StringDecoder.Decode(""));
break;
case TextAlign.Center:
html.Append(StringDecoder.Decode(""));
break;
case TextAlign.Justify:
html.Append(StringDecoder.Decode("agB1AHMAdABpAGYAeQA="));
break;
}
html.Append(StringDecoder.Decode("IgA+AA=="));
if (element.Font != null) {
html.Append(StringDecoder.Decode("PABmAG8AbgB0ACAAZgBhAGMAZQA9ACIA"));
html.Append(element.Font.Name);
html.Append(StringDecoder.Decode("IgAgAHMAaQB6AGUAPQAiAA=="));
html.Append(element.Font.Size.ToString());
html.Append(StringDecoder.Decode("IgAgAGMAbwBsAG8AcgA9ACIA"));
html.Append(ColorFormatter.ToHex(element.Color));
html.Append(StringDecoder.Decode("IgAgAGwAZQB0AHQAZQByAFMAcABhAGMAaQBuAGcAPQAiAA=="));
html.Append(element.LetterSpacing);
html.Append(StringDecoder.Decode("IgA+AA=="));
}
// link stays null unless the element implements ILinkSender and has a link, and that also decides
// whether the link fragment after the text is written.
Hyperlink link=null;
if(element is LinkNotifications.ILinkSender)
{
link=((LinkNotifications.ILinkSender)element).Link;
if(link != null)
{
html.Append(StringDecoder.Decode("PABhACAA"));
if(link.Url != null)
{
html.Append(StringDecoder.Decode(""));
html.Append(link.Url);
html.Append(StringDecoder.Decode("IgA="));
}
if(link.Target != null)
{
html.Append(StringDecoder.Decode("IABUAGEAcgBnAGUAdAA9ACIA"));
html.Append(link.Target);
html.Append(StringDecoder.Decode("IgA="));
}
html.Append(StringDecoder.Decode("PgA="));
}
}
if(element.Font != null && element.Font.Bold)
{
html.Append(StringDecoder.Decode("PABiAD4A"));
}
if(element.Font != null && element.Font.Italic)
{
html.Append(StringDecoder.Decode("PABpAD4A"));
}
html.Append(element.Text);
if(element.Font != null && element.Font.Italic)
{
html.Append(StringDecoder.Decode(""));
}
if(element.Font != null && element.Font.Bold)
{
html.Append(StringDecoder.Decode("PAAvAGIAPgA="));
}
if(link != null)
{
html.Append(StringDecoder.Decode("PAAvAGEAPgA="));
}
if(element.Font != null)
{
html.Append(StringDecoder.Decode("PAAvAGYAbwBuAHQAPgA="));
}
html.Append(StringDecoder.Decode("PAAvAHAAPgA="));
return html.ToString();
}
/// <summary>
/// Starts the keyframe's sound first, then builds one PlaceObject2Tag. A Place keyframe with a
/// target places that target's character at its depth and position; any other keyframe moves
/// whatever is at the depth to the position.
/// </summary>
internal override void Visit(Keyframe keyframe)
{
if(keyframe.GetSoundInstance() !=null)
{
keyframe.GetSoundInstance().Accept(this);
}
PlaceObject2Tag placeTag=null;
if(keyframe.GetTarget() !=null && keyframe.GetKeyframeType()==KeyframeType.Place)
{
// The target must already be in characterIds; FrameList compiles characters before their entries,
// so this holds for the entries it processes.
System.UInt16 characterId=(System.UInt16)characterIds[keyframe.GetTarget()];
System.Int32 x=keyframe.GetPosition().X*20;
System.Int32 y=keyframe.GetPosition().Y*20;
placeTag=new PlaceObject2Tag(characterId,keyframe.GetDepth(),x,y);
}
else
{
placeTag=new PlaceObject2Tag();
placeTag.SetDepth((System.UInt16)keyframe.GetDepth());
placeTag.SetMove(true);
System.Int32 x=keyframe.GetPosition().X*20;
System.Int32 y=keyframe.GetPosition().Y*20;
placeTag.SetMatrix(new Matrix(x,y));
}
// Each transform part creates a matrix only if the tag has none yet, and the parts apply in the
// order translate, skew, rotate, scale.
if(keyframe.HasTranslation())
{
if(placeTag.GetMatrix()==null)
{
placeTag.SetMatrix(new Matrix());
}
placeTag.GetMatrix().Translate(keyframe.TranslateX*20,keyframe.TranslateY*20);
}
if(keyframe.HasSkew())
{
if(placeTag.GetMatrix()==null)
{
placeTag.SetMatrix(new Matrix());
}
placeTag.GetMatrix().Skew(keyframe.SkewX,keyframe.SkewY);
}
if(keyframe.HasRotation())
{
if(placeTag.GetMatrix()==null)
{
placeTag.SetMatrix(new Matrix());
}
placeTag.GetMatrix().Rotate(keyframe.Rotation);
}
if(keyframe.HasScale())
{
if(placeTag.GetMatrix()==null)
{
placeTag.SetMatrix(new Matrix());
}
placeTag.GetMatrix().Scale(keyframe.ScaleX,keyframe.ScaleY);
}
// The color transform is created only when the keyframe has a multiplier or an addition, and
// either half can be set alone.
if(keyframe.HasColorMultiplier() || keyframe.HasColorAddition())
{
if(placeTag.GetColorTransform() == null)
{
placeTag.SetColorTransform(new ColorMultiplier());
}
if(keyframe.HasColorMultiplier())
{
placeTag.GetColorTransform().SetRedMultiplier(keyframe.GetColorMultiplier().Red);
placeTag.GetColorTransform().SetGreenMultiplier(keyframe.GetColorMultiplier().Green);
placeTag.GetColorTransform().SetBlueMultiplier(keyframe.GetColorMultiplier().Blue);
placeTag.GetColorTransform().SetAlphaMultiplier(keyframe.GetColorMultiplier().Alpha);
}
if(keyframe.HasColorAddition())
{
placeTag.GetColorTransform().SetRedAddition(keyframe.GetColorAddition().Red);
placeTag.GetColorTransform().SetGreenAddition(keyframe.GetColorAddition().Green);
placeTag.GetColorTransform().SetBlueAddition(keyframe.GetColorAddition().Blue);
placeTag.GetColorTransform().SetAlphaAddition(keyframe.GetColorAddition().Alpha);
}
}
currentTags.Add(placeTag);
}
/// <summary>
/// Places the style character by id when the keyframe is not an update, using PlaceObject2Tag from
/// version 3 and PlaceObjectTag below. Updates only set the style at the depth and need version 3
/// or later; earlier versions emit nothing for them.
/// </summary>
internal override void Visit(StyleKeyframe keyframe)
{
if(keyframe.GetSoundInstance() !=null)
{
keyframe.GetSoundInstance().Accept(this);
}
if(!keyframe.IsUpdate())
{
System.UInt16 characterId=(System.UInt16)characterIds[keyframe.GetStyleCharacter()];
System.Int32 x=keyframe.GetPosition().X*20;
System.Int32 y=keyframe.GetPosition().Y*20;
if(swfVersion>=3)
{
PlaceObject2Tag placeTag=new PlaceObject2Tag(characterId,keyframe.GetDepth(),x,y);
currentTags.Add(placeTag);
}
else
{
PlaceObjectTag placeTag=new PlaceObjectTag(characterId,(System.UInt16)keyframe.GetDepth(),x,y);
currentTags.Add(placeTag);
}
}
else
{
if(swfVersion>=3)
{
PlaceObject2Tag updateTag=new PlaceObject2Tag();
updateTag.SetDepth((System.UInt16)keyframe.GetDepth());
updateTag.SetStyle(keyframe.GetStyle());
currentTags.Add(updateTag);
}
}
}
internal override void Visit(AnimatedSymbol symbol)
{
}
internal override void Visit(EmbeddedMedia media)
{
}
/// <summary>
/// Defines the bitmap with its own id first, then a rectangle shape filled from it with a second
/// id, and records the shape's id for the picture.
/// </summary>
internal override void Visit(Picture picture)
{
if(characterIds.Contains(picture))
{
return;
}
System.UInt16 bitmapId=movie.NextCharacterId();
ExportBase bitmapTag=BitmapTagFactory.Create(picture.Image,bitmapId);
movie.Tags.Append(bitmapTag);
System.Int32 x = picture.Location.X;
System.Int32 y = picture.Location.Y;
System.Int32 width = picture.Size.Width;
System.Int32 height = picture.Size.Height;
FirstShapeRecord shapeTag=new FirstShapeRecord();
shapeTag.CharacterId = movie.NextCharacterId();
// Bounds and start point sit one twip up and left of the picture's corner; a picture at (10,10) of
// size 100x50 starts at (199,199) and its bounds reach (2199,1199).
shapeTag.SetBounds(new Bounds(x*20-1,y*20-1,(x+width)*20-1,((y+height)*20-1)));
// The fill array holds two entries, and only the second refers to bitmapId.
FillStyleArray fillStyles=new FillStyleArray();
fillStyles.Add(new BitmapFillStyleRecord(FillStyleType.ClippedBitmap,0xFFFF,new Matrix(0,0,20,20)));
fillStyles.Add(new BitmapFillStyleRecord(FillStyleType.ClippedBitmap,bitmapId,new Matrix(x*20-1,y*20-1,20,20)));
LineStyleArray lineStyles=new LineStyleArray();
ShapeRecordList records=new ShapeRecordList();
records.Add(new StyleChangeRecord(x*20-1,y*20-1,2));
// The four edges go right, down, left and up, returning to the start before the end record.
records.Add(new StraightEdgeRecord(width*20,0));
records.Add(new StraightEdgeRecord(0,height*20));
records.Add(new StraightEdgeRecord(-width*20,0));
records.Add(new StraightEdgeRecord(0,-height*20));
records.Add(new EndShapeRecord());
shapeTag.SetShapeData(new ShapeDefinition(fillStyles,lineStyles,records));
movie.Tags.Append(shapeTag);
characterIds.Add(picture,shapeTag.CharacterId);
}
/// <summary>
/// Defines a MorphShapeTag that holds only an id and records it under the tween.
/// </summary>
internal override void Visit(NorvoLix.Converters.Tweens.ShapeTween tween)
{
MorphShapeTag morphTag=new MorphShapeTag();
System.UInt16 characterId=movie.NextCharacterId();
morphTag.CharacterId = characterId;
movie.Add(morphTag);
characterIds.Add(tween,characterId);
}
internal override void Visit(TweenPair pair)
{
}
/// <summary>
/// Entry point: sets up the header and movie, walks the root frames into the movie, and writes the
/// result to the stream given to the constructor.
/// </summary>
internal override void Visit(MovieDocument document)
{
SwfHeader header=new SwfHeader();
// Frame size in twips: a 550x400 document gives 11000x8000.
header.SetFrameSize(new Bounds(document.GetWidth()*20,document.GetHeight()*20));
header.SetVersion((System.Byte)document.GetVersion());
// Stores the version that the swfVersion checks in the other visits read, so it must be set before
// the frames are walked.
SetSwfVersion(document.GetVersion());
header.SetFrameRate(document.GetFrameRate());
// The first signature is used only when the document asks for compression and its version is above
// 5; otherwise the second is used.
if(document.IsCompressed() && document.GetVersion()>5)
{
header.SetSignature(StringDecoder.Decode("QwBXAFMA"));
}
else
{
header.SetSignature(StringDecoder.Decode("RgBXAFMA"));
}
movie=new MovieBuilder(header);
SetBackgroundColorTag background=new SetBackgroundColorTag(document.GetBackgroundColor().R,document.GetBackgroundColor().G,document.GetBackgroundColor().B);
movie.Tags.Append(background);
// Metadata adds a FileAttributesTag followed by the metadata tag, both ahead of any frame tag;
// null or empty metadata adds neither.
if(document.GetMetadata() !=null&&document.GetMetadata()!=string.Empty)
{
movie.Tags.Append(new FileAttributesTag());
MetadataTag metadata=new MetadataTag();
metadata.SetMetadata(document.GetMetadata());
movie.Tags.Append(metadata);
}
// Frame tags of the root timeline go straight into the movie.
currentTags=movie;
document.Frames.Accept(this);
// Writing starts only after every frame has been visited.
SwfWriter writer=new SwfWriter(outputStream);
writer.Write(movie);
}
}
}
