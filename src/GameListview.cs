/*
 * Runs a tap-the-lit-pad game inside a custom ImageView: six ovals fill the lower half of the
 * view, and a shuffled grid of dark squares in the upper half hides a reward image. The first draw
 * calls Initialize, which builds the ovals, the squares, one scheduled sequence per square and a
 * 100 ms timer; the first tap on an oval starts that timer. On each tick the next due sequence
 * lights an oval, which fades towards its end colour; tapping it in time removes one square, while
 * tapping an unlit oval or letting a fade run out sets died. The timer thread reads the shared
 * lists and flags and routes oval changes through RunOnUiThread; Win or Lose opens a result
 * activity and sets doReset, and the next OnDraw rebuilds the round.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Graphics;
using Android.Content;
using Android.Util;
using Android.Media;
using Android.Views;
using System.Timers;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.Widget;

namespace SpeedDrums
{
    public class GameListview: ImageView
    {
        /// <summary>
        /// Shared by Shuffle and by the win and lose sound choices.
        /// </summary>
        private static Random rng = new Random();  

        /// <summary>
        /// Each Elapsed event is one game tick; it is created in Initialize but only started by the
        /// first oval tap.
        /// </summary>
        private Timer t;
        /// <summary>
        /// OnDraw calls Initialize while this is false; Reset clears it so the next round is
        /// rebuilt.
        /// </summary>
        private bool initialized;
        /// <summary>
        /// False until the first oval tap, which starts the timer instead of counting as a hit and
        /// hides the "Start" labels.
        /// </summary>
        private bool started;

        /// <summary>
        /// Holds up to 10 streams on the music stream; the ids below come from Load and are passed
        /// to PlaySound.
        /// </summary>
        private SoundPool soundPool;
        private int soundClickFx;
        private int lose1Fx;
        private int lose2Fx;
        private int lose3Fx;
        private int win1Fx;
        private int win2Fx;
        
        /// <summary>
        /// Grid geometry set by CreateGrid and reused by OnDraw so the hidden image fills the same
        /// rectangle the squares cover.
        /// </summary>
        private int xOffsetMask;
        private int yOffsetMask;
        private int xSizeMask;
        private int ySizeMask;

        private Bitmap hiddenBitmap;
        private Bitmap background;
        /// <summary>
        /// Timer ticks since the round started; compared with sequence start times and switchTimes.
        /// </summary>
        private int ticks;
        private List<Oval> ovals = new List<Oval>();
        /// <summary>
        /// One square is removed per correct hit; an empty list means the image is fully uncovered.
        /// </summary>
        private List<Square> squares = new List<Square>();

        private static Random rng2 = new Random();
        /// <summary>
        /// The last two chosen oval indexes, so no oval is picked again within three consecutive
        /// sequences.
        /// </summary>
        private int previousOvalIndex = -1;
        private int prepreOvalIndex = -1;

        /// <summary>
        /// Added in order of rising StartTime and consumed from the front by T_Elapsed.
        /// </summary>
        private List<SequenceInformation> sequences = new List<SequenceInformation>();
        /// <summary>
        /// Tick numbers at which every oval inverts its colours.
        /// </summary>
        private List<int> switchTimes = new List<int>();
        
        /// <summary>
        /// Latest canvas given to OnDraw; CreateOvals and CreateGrid size everything from its width
        /// and height.
        /// </summary>
        private Canvas Canvas;

        /// <summary>
        /// Set on the UI thread by a finished fade or a wrong tap, and acted on by the next timer
        /// tick.
        /// </summary>
        private bool died;

        /// <summary>
        /// While true, bitmaps are decoded and Reset does nothing; Initialize clears it.
        /// </summary>
        private bool firstLoad = true;

        /// <summary>
        /// Schedules one sequence per square, so the round needs one hit per square. With 12
        /// squares and Speed 10, start times are 20, 30, ... 130, and each entry lights for
        /// VisibleTime ticks.
        /// </summary>
        private void CreateSequences()
        {
            int currentOvalIndex = -1;
            int initialTicks = 20;
            for (int i = 0; i < squares.Count; i++)
            {
                do
                {
                    // Redrawn until it differs from both of the last two picks.
                    currentOvalIndex = rng2.Next(0, 6);
                } while (currentOvalIndex == previousOvalIndex || currentOvalIndex == prepreOvalIndex);

                prepreOvalIndex = previousOvalIndex;
                previousOvalIndex = currentOvalIndex;
                
                sequences.Add(new SequenceInformation(currentOvalIndex, GameSettings.VisibleTime, initialTicks + i * GameSettings.Speed));
            }

            if (GameSettings.SwitchColorOvals)
            {
                // Colour switches fall at a quarter, half and three quarters of the schedule; with
                // 12 squares and Speed 10 they are ticks 50, 80 and 110.
                switchTimes.Add(initialTicks + (squares.Count / 4) * GameSettings.Speed);
                switchTimes.Add(initialTicks + (squares.Count / 2) * GameSettings.Speed);
                switchTimes.Add(initialTicks + (squares.Count * 3 / 4) * GameSettings.Speed);
            }
        }

        /// <summary>
        /// Lays out six ovals in three columns of two, added column by column, top then bottom, so
        /// indexes 0 and 1 are the left column. With width 1080 the size is 308 and the gap 60,
        /// giving columns at x 20, 388 and 756 and a right edge of 1064; rows start at mid-height.
        /// Coloured mode pairs each start colour with its complement as end colour; otherwise every
        /// oval fades from white to black.
        /// </summary>
        private void CreateOvals()
        {
            int size = (int)(Canvas.Width / 3.5);            

            int xOffset = 20;
            int gap = (Canvas.Width / 18);            
            int yBase = Canvas.Height / 2;

            if (GameSettings.ColorOvals)
            {
                ovals.Add(new Oval(xOffset, yBase, xOffset + size, yBase + size, new Color(255, 0, 0), new Color(0, 255, 255)));
                ovals.Add(new Oval(xOffset, yBase + size + gap, xOffset + size, yBase + 2 * size + gap, new Color(255, 255, 0), new Color(0, 0, 255)));

                ovals.Add(new Oval(xOffset + size + gap, yBase, xOffset + 2 * size + gap, yBase + size, new Color(0, 255, 0), new Color(255, 0, 255)));
                ovals.Add(new Oval(xOffset + size + gap, yBase + size + gap, xOffset + 2 * size + gap, yBase + 2 * size + gap, new Color(0, 255, 255), new Color(255, 0, 0)));

                ovals.Add(new Oval(xOffset + 2 * size + (2 * gap), yBase, xOffset + 3 * size + (2 * gap), yBase + size, new Color(0, 0, 255), new Color(255, 255, 0)));
                ovals.Add(new Oval(xOffset + 2 * size + (2 * gap), yBase + size + gap, xOffset + 3 * size + (2 * gap), yBase + 2 * size + gap, new Color(255, 0, 255), new Color(0, 255, 0)));
            }
            else
            {
                ovals.Add(new Oval(xOffset, yBase, xOffset + size, yBase + size, new Color(255, 255, 255), new Color(0, 0, 0)));
                ovals.Add(new Oval(xOffset, yBase + size + gap, xOffset + size, yBase + 2 * size + gap, new Color(255, 255, 255), new Color(0, 0, 0)));

                ovals.Add(new Oval(xOffset + size + gap, yBase, xOffset + 2 * size + gap, yBase + size, new Color(255, 255, 255), new Color(0, 0, 0)));
                ovals.Add(new Oval(xOffset + size + gap, yBase + size + gap, xOffset + 2 * size + gap, yBase + 2 * size + gap, new Color(255, 255, 255), new Color(0, 0, 0)));

                ovals.Add(new Oval(xOffset + 2 * size + (2 * gap), yBase, xOffset + 3 * size + (2 * gap), yBase + size, new Color(255, 255, 255), new Color(0, 0, 0)));
                ovals.Add(new Oval(xOffset + 2 * size + (2 * gap), yBase + size + gap, xOffset + 3 * size + (2 * gap), yBase + 2 * size + gap, new Color(255, 255, 255), new Color(0, 0, 0)));
            }
        }       

        /// <summary>
        /// Fisher-Yates shuffle in place using rng; lists of zero or one items are left unchanged.
        /// </summary>
        public void Shuffle<T>(IList<T> list)
        {
            int n = list.Count;
            while (n > 1)
            {
                n--;
                int k = rng.Next(n + 1);
                var value = list[k];
                list[k] = list[n];
                list[n] = value;
            }
        }
        /// <summary>
        /// Splits the top half of the view into XCountMask by YCountMask cells; with width 1080 and
        /// 4 columns, the x offset is 54 and each cell is (1080 - 108) / 4 = 243 wide. The shuffle
        /// makes squares.RemoveAt(0) uncover cells in random order.
        /// </summary>
        private void CreateGrid()
        {
            xOffsetMask = (Canvas.Width / 20);
            yOffsetMask = (Canvas.Height / 30);
            xSizeMask = (Canvas.Width - 2 * xOffsetMask) / GameSettings.XCountMask;
            ySizeMask = ((Canvas.Height / 2) - 4 * yOffsetMask) / GameSettings.YCountMask;            

            for (int iy=0; iy < GameSettings.YCountMask; iy++)
            {
                for (int ix=0; ix < GameSettings.XCountMask; ix++)
                {
                    squares.Add(new Square(xOffsetMask + ix * xSizeMask, yOffsetMask + iy * ySizeMask,
                        xOffsetMask + (ix + 1) * xSizeMask, yOffsetMask + (iy + 1) * ySizeMask,
                        new Color(40, 40, 40)));
                }
            }

            this.Shuffle(squares);
        }
        
        private void CreateImageView()
        {
            // Later rounds keep the bitmaps decoded on the first load; Close disposes them.
            if (firstLoad)
            {
                hiddenBitmap = BitmapFactory.DecodeResource(Context.Resources, GameSettings.WinImage);
                background = BitmapFactory.DecodeResource(Context.Resources, GameSettings.Background);
            }

        }       

        public GameListview(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {       
            // Loads the tap, three lose and two win sounds once for the view's lifetime.
            soundPool = new SoundPool(10, Stream.Music, 0);
            soundClickFx = soundPool.Load(this.Context, Resource.Raw.Kick1, 1);
            lose1Fx = soundPool.Load(this.Context, Resource.Raw.You_lose1, 1);
            lose2Fx = soundPool.Load(this.Context, Resource.Raw.You_lose2, 1);
            lose3Fx = soundPool.Load(this.Context, Resource.Raw.You_lose3, 1);
            win1Fx = soundPool.Load(this.Context, Resource.Raw.You_Win1, 1);
            win2Fx = soundPool.Load(this.Context, Resource.Raw.You_Win2, 1);
        }

        /// <summary>
        /// Must be assigned before the first draw, because Initialize and OnDraw read it.
        /// </summary>
        public Settings GameSettings { get; set; }

        /// <summary>
        /// Stops the timer, frees both bitmaps and releases the sound pool.
        /// </summary>
        public void Close()
        {
            t.Stop();

            this.hiddenBitmap.Dispose();
            this.background.Dispose();
            soundPool.Release();
        }
        
        /// <summary>
        /// Runs on a timer thread; the pads are changed on the UI thread only. A loss flagged on the
        /// previous tick is handled first, so no further pad lights after it.
        /// </summary>
        private void T_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (died)
            {
                t.Stop();
                sequences.Clear();
                Lose();
                return;
            }

            // Ticks advance only after the died check, so a lost round stops counting.
            ticks++;            

            if (switchTimes.Contains(ticks))
            {
                ((Activity)Context).RunOnUiThread(() => ovals.ForEach(o => o.SwitchColors()));
            }

            // Only the front entry is checked, so at most one oval lights per tick.
            if (sequences.Any() && this.sequences.First().StartTime == ticks)
            {
                // Taken into a local so the UI-thread lambda still sees it after RemoveAt.
                var sequence = sequences.First();
                Console.WriteLine("sequences now = " + sequences.Count + " Removing sequence " + sequence.ToString());
                ((Activity)Context).RunOnUiThread(() => ovals[sequence.OvalIndex].ActivateSequence(sequence.Ticks));
                sequences.RemoveAt(0);
            }

            if (this.sequences.Count == 0)
            {
                // Wins only once every sequence has fired, no oval is still lit and every square
                // is gone.
                if (!ovals.Any(o => o.Activated) && squares.Count == 0)
                {
                    t.Stop();
                    Win();
                    return;
                }
            }

            ((Activity)Context).RunOnUiThread(() =>
            {
                // UpdateSequence returns true once a lit oval's fade has run past its tick count;
                // the loss is handled on the next tick.
                ovals.ForEach(o => { if (o.UpdateSequence()) { died = true; } });
                this.Invalidate();
            });
        }

        /// <summary>
        /// Set by Win or Lose on the timer thread and consumed by OnDraw.
        /// </summary>
        private bool doReset;
        /// <summary>
        /// Clears the round state on the UI thread and calls Initialize, which builds new ovals,
        /// squares, sequences and a timer; on the first load it only clears doReset.
        /// </summary>
        private void Reset()
        {
            doReset = false;
            if (!firstLoad)
            {
                ((Activity)Context).RunOnUiThread(() =>
                {
                    this.initialized = false;
                    this.started = false;
                    this.died = false;
                    this.ticks = 0;
                    previousOvalIndex = -1;
                    prepreOvalIndex = -1;

                    this.ovals.Clear();
                    this.squares.Clear();
                    this.sequences.Clear();
                    this.ovals.ForEach(o => o.Reset());

                    Initialize();
                });
            }
        }

        /// <summary>
        /// Plays one of two win sounds, unlocks at least the next level and opens ActivityWin with
        /// the reward image id.
        /// </summary>
        private void Win()
        {
            if (rng.Next(0, 2) == 0)
            {
                PlaySound(win1Fx);
            }
            else
            {
                PlaySound(win2Fx);
            }

            UserSettings.HighestLevel = Math.Max(this.GameSettings.Level + 1, UserSettings.HighestLevel);

            Intent win = new Intent(this.Context, typeof(ActivityWin));
            win.PutExtra("imageLocation", GameSettings.WinImage);
            Context.StartActivity(win);

            doReset = true;
        }

        private void Lose()
        {
            Intent lose = new Intent(this.Context, typeof(ActivityLose));
            // The sound and the image share one random pick of 0 to 2.
            int lossType = rng.Next(0, 3);
            if (lossType == 0)
            {
                PlaySound(lose1Fx);
                lose.PutExtra("imageLocation", Resource.Drawable.loser1);
            }
            else if (lossType == 1)
            {
                PlaySound(lose2Fx);
                lose.PutExtra("imageLocation", Resource.Drawable.loser2);
            }
            else if (lossType == 2)
            {
                PlaySound(lose3Fx);
                lose.PutExtra("imageLocation", Resource.Drawable.loser3);
            }

            Context.StartActivity(lose);

            doReset = true;
        }        

        protected override void Dispose(bool disposing)
        {
            // The timer exists only after Initialize.
            if (null != t) t.Stop();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Scales the effect to the current music volume, e.g. 7 of 15 plays at about 0.47 on both
        /// channels, with priority 1, no loop and normal rate; nothing plays while sound effects
        /// are disabled.
        /// </summary>
        private void PlaySound(int fxID)
        {
            AudioManager am = (AudioManager)this.Context.GetSystemService(Context.AudioService);
            float actualVolume = am.GetStreamVolume(Stream.Music);
            float maxVolume = am.GetStreamMaxVolume(Stream.Music);
            float volume = actualVolume / maxVolume;

            if (!UserSettings.DisableSoundFX)
            {
                soundPool.Play(fxID, volume, volume, 1, 0, 1f);
            }
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            MotionEvent.PointerCoords c = new MotionEvent.PointerCoords();
            // Only the first pointer is used.
            e.GetPointerCoords(0, c);

            ovals.ForEach(o =>
            {
                // Hit test is against the oval's bounding rectangle.
                if (o.Contains(c.X, c.Y))   
                {
                    PlaySound(soundClickFx);
                    // The first tap on any oval starts the round and counts a game played but
                    // scores nothing.
                    if (!started)
                    {
                        UserSettings.TotalGamesPlayed++;
                        this.started = true;
                        t.Start();
                    }
                    else if (!o.Click())
                    {
                        Console.WriteLine("Clicked on oval:  " + o.ToString() + " Removing square");
                        squares.RemoveAt(0);
                    }
                    else 
                    {
                        Console.WriteLine("Died due to wrong click");
                        this.died = true;
                    }
                }
            });

            this.Invalidate();
            return base.OnTouchEvent(e);
        }

        protected override void OnDraw(Canvas canvas)
        {
            if (doReset)
            {
                // Shows an ad after every fifth game from the tenth on; a count of 5 does not
                // qualify because it must exceed 5.
                if (UserSettings.TotalGamesPlayed > 5 && UserSettings.TotalGamesPlayed % 5 == 0)
                {
                    Context.StartActivity(new Intent(this.Context, typeof(ActivityAd)));                    
                }
                Reset();
            }
            // Stored before Initialize because the Create methods size shapes from it.
            this.Canvas = canvas;
            if (!this.initialized)
            {
                Initialize();
            }

            this.Canvas.DrawBitmap(this.background, null, new Rect(0, 0, Canvas.Width, Canvas.Height), null);
            ovals.ForEach(o => o.Draw(canvas));
            if (!started)
            {
                ovals.ForEach(o => o.DrawStartText(canvas));                
            }            
            // Drawn under the squares so each removed square reveals part of the image.
            this.Canvas.DrawBitmap(this.hiddenBitmap, null, new Rect(xOffsetMask, yOffsetMask, xOffsetMask + GameSettings.XCountMask * xSizeMask, yOffsetMask + GameSettings.YCountMask * ySizeMask), null);
            squares.ForEach(s => s.Draw(canvas));
        }

        /// <summary>
        /// Order matters: ovals are built before indexes are set, and the grid before the
        /// sequences, whose count comes from the squares.
        /// </summary>
        private void Initialize()
        {
            initialized = true;
            CreateOvals();
            for (int i = 0; i < ovals.Count; i++)
            {
                ovals[i].SetIndex(i);
            }

            CreateGrid();
            CreateSequences();
            CreateImageView();

            t = new Timer();
            t.Interval = 100;
            t.Elapsed += new ElapsedEventHandler(T_Elapsed);

            firstLoad = false;
        }

        public LinearLayout layout { get; set; }

        /// <summary>
        /// ColorOvals and SwitchColorOvals pick the palette, the mask counts size the grid,
        /// VisibleTime and Speed are in ticks, and WinImage and Background are drawable ids.
        /// </summary>
        public class Settings
        {
            public bool ColorOvals;
            public bool SwitchColorOvals;
            public int XCountMask;
            public int YCountMask;
            public int VisibleTime;
            public int Speed;
            public int WinImage;
            public int Background;
            public int Level;
        }
    }

    /// <summary>
    /// One tappable pad whose fill fades from startColor towards endColor while Activated.
    /// </summary>
    public class Oval
    {
        public ShapeDrawable Shape;
        public Paint Paint;
        private Color startColor;
        private Color endColor;
        private int currentTicks;
        private int seqTicks;
        public bool Activated;
        private int index;

        public Oval(int left, int top, int right, int bottom, Color startColor, Color endColor)
        {
            this.startColor = startColor;
            this.endColor = endColor;

            Paint = new Paint();
            this.Paint.SetARGB(255, startColor.R, startColor.G, startColor.B);
            this.Paint.SetStyle(Paint.Style.Fill);
            this.Paint.StrokeWidth = 4;

            this.Shape = new ShapeDrawable(new OvalShape());
            this.Shape.Paint.Set(this.Paint);
            this.Shape.SetBounds(left, top, right, bottom);
        }

        /// <summary>
        /// Restarts the fade from zero and marks the oval as lit.
        /// </summary>
        public void ActivateSequence(int ticks)
        {
            this.currentTicks = 0;
            this.seqTicks = ticks;
            this.Activated = true;
        }

        public void Reset()
        {
            Activated = false;
            currentTicks = 0;
            seqTicks = 0;
        }

        public void SetIndex(int index)
        {
            this.index = index;
        }

        /// <summary>
        /// Returns false for a hit on a lit oval, restoring its start colour; true means the oval
        /// was not lit.
        /// </summary>
        public bool Click()
        {
            if (Activated)
            {
                Activated = false;
                this.currentTicks = 0;
                this.SetColor(this.startColor);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Linear fade with integer steps: red to cyan over 10 ticks gives rStep -25 and gStep 25,
        /// so after 3 ticks the fill is (180, 75, 75). Truncation leaves R at 5 rather than 0 at
        /// the end. Returns true on tick seqTicks + 1.
        /// </summary>
        public bool UpdateSequence()
        {
            if (Activated)
            {
                currentTicks++;
                int rStep = (endColor.R - startColor.R) / seqTicks;
                int gStep = (endColor.G - startColor.G) / seqTicks;
                int bStep = (endColor.B - startColor.B) / seqTicks;
                this.SetColor(new Color(startColor.R + (rStep * currentTicks), startColor.G + (gStep * currentTicks), startColor.B + (bStep * currentTicks)));
            }

            return currentTicks > seqTicks;
        }

        public void Draw(Canvas canvas)
        {
            Shape.Draw(canvas);
        }

        public void DrawStartText(Canvas canvas)
        {
            // Centres "Start" horizontally and drops the baseline 10 pixels below the oval's
            // middle.
            Paint.SetARGB(255, 0, 0, 0);
            Paint.TextSize = 45;
            float textWidth = Paint.MeasureText("Start");
            canvas.DrawText("Start", (this.Shape.Bounds.Left + this.Shape.Bounds.Right) / 2 - textWidth / 2, (this.Shape.Bounds.Top + this.Shape.Bounds.Bottom) / 2 + 10, Paint);
        }

        public void SetColor(Color c)
        {
            if (null != Shape)
            {
                // Clamps each channel to 0-255 so computed or inverted colours stay valid.
                this.Shape.Paint.SetARGB(255, Math.Min(255, Math.Max(0, c.R)), Math.Min(255, Math.Max(0, c.G)), Math.Min(255, Math.Max(0, c.B)));
            }
        }

        public bool Contains(float x, float y)
        {
            // Corners of the bounding rectangle outside the drawn oval also count as inside.
            return this.Shape.Bounds.Contains((int)x, (int)y);
        }

        public override string ToString()
        {
            return "Oval " + index;
        }

        /// <summary>
        /// Inverts both colours, so red to cyan becomes cyan to red; a lit oval keeps its fill
        /// until its next UpdateSequence.
        /// </summary>
        internal void SwitchColors()
        {
            startColor = new Color(255 - startColor.R, 255 - startColor.G, 255 - startColor.B);
            endColor = new Color(255 - endColor.R, 255 - endColor.G, 255 - endColor.B);
            if (!Activated)
            {
                SetColor(startColor);
            }
        }
    }

    /// <summary>
    /// A single-colour rectangle covering one grid cell of the hidden image.
    /// </summary>
    public class Square
    {
        public Color Color;
        public ShapeDrawable Shape;
        public Paint Paint;
        public Square(int left, int top, int right, int bottom, Color c)
        {
            this.Color = c;
            Paint = new Paint();
            this.Paint.SetARGB(255, c.R, c.G, c.B);
            this.Paint.SetStyle(Paint.Style.Fill);
            this.Paint.StrokeWidth = 4;

            this.Shape = new ShapeDrawable(new RectShape());
            this.Shape.Paint.Set(this.Paint);
            this.Shape.SetBounds(left, top, right, bottom);                        
        }

        public void Draw(Canvas canvas)
        {
            Shape.Draw(canvas);
        }
    }
}
