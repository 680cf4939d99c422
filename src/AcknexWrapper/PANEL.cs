using System;
using System.Linq;
using AcknexWrapper.Native;
using System.Runtime.InteropServices;
namespace AcknexWrapper
{
    /// <summary>
    /// Managed view of a native panel. Each property reads or writes engine memory directly through
    /// a pointer computed from the NativePANEL layout, so values are never cached on the managed
    /// side.
    /// </summary>
    public class PANEL : ViewActorObject
    {
        /// <summary>
        /// Field addresses are derived from the struct layout with Marshal.OffsetOf. The field
        /// names must match NativePANEL exactly, or OffsetOf throws ArgumentException.
        /// </summary>
        protected override void initializePointers() 
        {
            layerPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativePANEL), "layer");
            posXPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativePANEL), "pos_x");
            posYPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativePANEL), "pos_y");
            flagsPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativePANEL), "flags");
            alphaPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativePANEL), "alpha");
            bmapPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativePANEL), "bmap");
            scaleXPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativePANEL), "scale_x");
            scaleYPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativePANEL), "scale_y");
            bluePointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativePANEL), "blue");
            greenPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativePANEL), "green");
            redPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativePANEL), "red");
            sizeXPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativePANEL), "size_x");
            sizeYPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativePANEL), "size_y");
            anglePointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativePANEL), "angle");
            centerXPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativePANEL), "center_x");
            centerYPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativePANEL), "center_y");
            mouseMapPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativePANEL), "mouse_map");
            targetMapPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativePANEL), "target_map");
            // The native field is named "event_" with a trailing underscore, and the string here
            // must match it.
            eventPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativePANEL), "event_");
            skillXPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativePANEL), "skill_x");
            skillYPointer = EngineObjectPointer + (int)Marshal.OffsetOf(typeof(NativePANEL), "skill_y");
        }

        /// <summary>
        /// Every pointer stays IntPtr.Zero until initializePointers has run, so property access
        /// before that would use address zero.
        /// </summary>
        IntPtr layerPointer = IntPtr.Zero;
        IntPtr posXPointer = IntPtr.Zero;
        IntPtr posYPointer = IntPtr.Zero;
        IntPtr flagsPointer = IntPtr.Zero;
        IntPtr alphaPointer = IntPtr.Zero;
        IntPtr bmapPointer = IntPtr.Zero;
        IntPtr scaleXPointer = IntPtr.Zero;
        IntPtr scaleYPointer = IntPtr.Zero;
        IntPtr bluePointer = IntPtr.Zero;
        IntPtr greenPointer = IntPtr.Zero;
        IntPtr redPointer = IntPtr.Zero;
        IntPtr sizeXPointer = IntPtr.Zero;
        IntPtr sizeYPointer = IntPtr.Zero;
        IntPtr anglePointer = IntPtr.Zero;
        IntPtr centerXPointer = IntPtr.Zero;
        IntPtr centerYPointer = IntPtr.Zero;
        IntPtr mouseMapPointer = IntPtr.Zero;
        IntPtr targetMapPointer = IntPtr.Zero;
        IntPtr eventPointer = IntPtr.Zero;
        IntPtr skillXPointer = IntPtr.Zero;
        IntPtr skillYPointer = IntPtr.Zero;

        /// <summary>
        /// Construction is kept protected so that callers go through createFromPointer or
        /// pan_create, which map a null engine pointer to a null PANEL.
        /// </summary>
        protected PANEL(IntPtr EngineObjectPointer) : base(EngineObjectPointer) { }

        /// <summary>
        /// Returns null for a null pointer instead of wrapping it. Each call creates a new wrapper,
        /// even for the same engine panel.
        /// </summary>
        static public PANEL createFromPointer(IntPtr EngineObjectPointer)
        {
            if (EngineObjectPointer == IntPtr.Zero)
                return null;
            else
                return new PANEL(EngineObjectPointer);
        }

        /// <summary>
        /// The content string is copied to unmanaged memory only for the duration of the call. A
        /// null content is passed as a null pointer.
        /// </summary>
        static public PANEL pan_create(string content, int layer)
        {
            IntPtr pana = IntPtr.Zero;
            IntPtr content2 = IntPtr.Zero;

            if (content != null)
                content2 = Conversion.getIntPtrForString(content);

            // The layer is converted to the engine's var format. The returned pointer is null when
            // the engine fails to create the panel.
            pana = NativeEngFun.pan_create(content2, Conversion.doubleToVar(layer));

            // The copied content is released right after creation. FreeHGlobal does nothing when
            // content was null and the pointer is still zero.
            Marshal.FreeHGlobal(content2);

            if (pana == IntPtr.Zero)
                return null;
            else
                return new PANEL(pana);
        }

        #region PROPERTIES

        /// <summary>
        /// Reading yields null when no bitmap is set, because createFromPointer maps a null pointer
        /// to null.
        /// </summary>
        public BMAP bmap { get { return BMAP.createFromPointer(Conversion.getIntPtrFromIntPtr(bmapPointer)); } set { Conversion.setIntPtrFromEngineObject(bmapPointer, value); } }
        /// <summary>
        /// Panel's layer => Integer
        /// </summary>
        public int layer
        {
            get
            {
                // The layer is read straight from panel memory as an integer.
                return Conversion.getIntFromIntPtr(layerPointer);
            }

            set
            {
                // Assignment goes through layer_sort instead of writing the field, so that the
                // engine can reorder the panel.
                layer_sort(value);
            }
        }
        /// <summary>
        /// Panels's x axis position (single-buffered). - [0;pixel] => Double
        /// </summary>
        public double pos_x { get { return Conversion.getDoubleFromIntPtr(posXPointer); } set { Conversion.setDoubleFromIntPtr(posXPointer, value); } }
        /// <summary>
        /// Panels's y axis position (single-buffered). - [0;pixel] => Double
        /// </summary>
        public double pos_y { get { return Conversion.getDoubleFromIntPtr(posYPointer); } set { Conversion.setDoubleFromIntPtr(posYPointer, value); } }
        /// <summary>
        /// Width of the panel`s bitmap by default. - [0;bitmap_width] => Double
        /// </summary>
        public double size_x { get { return Conversion.getDoubleFromIntPtr(sizeXPointer); } set { Conversion.setDoubleFromIntPtr(sizeXPointer, value); } }
        /// <summary>
        /// Height of the panel`s bitmap by default. - [0;bitmap_height] => Double
        /// </summary>
        public double size_y { get { return Conversion.getDoubleFromIntPtr(sizeYPointer); } set { Conversion.setDoubleFromIntPtr(sizeYPointer, value); } }
        /// <summary>
        /// x-scaling factor. - [0;inf] => Double
        /// </summary>
        public double scale_x { get { return Conversion.getDoubleFromIntPtr(scaleXPointer); } set { Conversion.setDoubleFromIntPtr(scaleXPointer, value); } }
        /// <summary>
        /// y-scaling factor. - [0;inf] => Double
        /// </summary>
        public double scale_y { get { return Conversion.getDoubleFromIntPtr(scaleYPointer); } set { Conversion.setDoubleFromIntPtr(scaleYPointer, value); } }
        /// <summary>
        /// x-position of the rotation center. If it is between -0.5*size_x and 0.5*size_x, the center of rotation will be within the panel. - [-inf;inf] => Double
        /// </summary>
        public double center_x { get { return Conversion.getDoubleFromIntPtr(centerXPointer); } set { Conversion.setDoubleFromIntPtr(centerXPointer, value); } }
        /// <summary>
        /// y-position of the rotation center. If it is between -0.5*size_y and 0.5*size_y, the center of rotation will be within the panel. - [-inf;inf] => Double
        /// </summary>
        public double center_y { get { return Conversion.getDoubleFromIntPtr(centerYPointer); } set { Conversion.setDoubleFromIntPtr(centerYPointer, value); } }
        /// <summary>
        /// rotation angle in degrees. - [0;360] => Double
        /// </summary>
        public double angle { get { return Conversion.getDoubleFromIntPtr(anglePointer); } set { Conversion.setDoubleFromIntPtr(anglePointer, value); } }
        /// <summary>
        /// Transparency level for display of the panel`s bitmap. If 100, the bitmap will not be visible. - [0;100] => Double
        /// </summary>
        public double alpha { get { return Conversion.getDoubleFromIntPtr(alphaPointer); } set { Conversion.setDoubleFromIntPtr(alphaPointer, value); } }
        /// <summary>
        /// Visibility and behaviour flags. 
        ///     SHOW => Panel is visible.
        ///     OVERLAY => Panel appears also through walls.
        ///     TRANSLUCENT => Panel is transparent (alpha blending).
        ///     FILTER => Panel appears with color/light filter.
        ///     LIGHT => Panel is displayed at full lightness. 
        ///     CENTER_X => Panel is horizontally centered on the screen. 
        ///     CENTER_Y => Panel is vertically centered on the screen. 
        ///     SHADOW => Panel is displayed with a shadow. 
        ///     OUTLINE => Outline flag (obsolete). 
        ///     UNTOUCHABLE => Panel cannot be focused by the mouse for dragging or selecting. => Int
        /// </summary>
        public int flags { get { return Conversion.getIntFromIntPtr(flagsPointer); } set { Conversion.setIntFromIntPtr(flagsPointer, value); } }
        /// <summary>
        /// Blue image component for colored display of a monochrome bitmap. - [0; 256] => Double
        /// </summary>
        public double blue { get { return Conversion.getDoubleFromIntPtr(bluePointer); } set { Conversion.setDoubleFromIntPtr(bluePointer, value); } }
        /// <summary>
        /// Green image component for colored display of a monochrome bitmap. - [0; 256] => Double
        /// </summary>
        public double green { get { return Conversion.getDoubleFromIntPtr(greenPointer); } set { Conversion.setDoubleFromIntPtr(greenPointer, value); } }
        /// <summary>
        /// Red image component for colored display of a monochrome bitmap. - [0; 256] => Double
        /// </summary>
        public double red { get { return Conversion.getDoubleFromIntPtr(redPointer); } set { Conversion.setDoubleFromIntPtr(redPointer, value); } }
        /// <summary>
        /// red, green, and blue image components for colored display of a monochrome bitmap. - Vector3[0; 256] => {
        ///  r =>  red image component for colored display of a monochrome bitmap. - [0; 256] => Double,
        ///  g =>  green image component for colored display of a monochrome bitmap. - [0; 256] => Double,
        ///  b =>  blue image component for colored display of a monochrome bitmap. - [0; 256] => Double
        /// }
        /// </summary>
        public Color blueGreenRed { get { return Color.createFromPointer(bluePointer); } }
        /// <summary>
        /// Mouse sensitivity map for testing on whether the mouse pointer hits the panel. NULL for bounding box test. - [null;bitmap] => Bitmap
        /// </summary>
        public BMAP mouse_map { get { return BMAP.createFromPointer(Conversion.getIntPtrFromIntPtr(mouseMapPointer)); } set { Conversion.setIntPtrFromEngineObject(mouseMapPointer, value); } }
        /// <summary>
        /// Panel`s own bitmap which may be displayed loadwise by a panner. - [null;bitmap] => Bitmap
        /// </summary>
        public BMAP target_map { get { return BMAP.createFromPointer(Conversion.getIntPtrFromIntPtr(targetMapPointer)); } set { Conversion.setIntPtrFromEngineObject(targetMapPointer, value); } }
        /// <summary>
        /// Event function that is executed once per frame on the panel object when visible. The you, me, and other pointers point to the panel.
        /// </summary>
        public EventIntPtr event_ { set { Scheduler.EventIntPtrReference eventFunction = new Scheduler.EventIntPtrReference(value, EngineObjectPointer); Conversion.setIntPtrFromIntPtr(eventPointer, Marshal.GetFunctionPointerForDelegate(eventFunction.NativeEventIntPtrFunc)); } }
        /// <summary>
        /// Relative x position distance between button bitmap size and skill indicator. => Double
        /// </summary>
        public double skill_x { get { return Conversion.getDoubleFromIntPtr(skillXPointer); } set { Conversion.setDoubleFromIntPtr(skillXPointer, value); } }
        /// <summary>
        /// Relative y position distance between button bitmap size and skill indicator. => Double
        /// </summary>
        public double skill_y { get { return Conversion.getDoubleFromIntPtr(skillYPointer); } set { Conversion.setDoubleFromIntPtr(skillYPointer, value); } }

        /// <summary>
        /// Panel is visible. => Bool
        /// </summary>
        public bool SHOW { get { return Conversion.getFlag(flagsPointer, 1 << 14); } set { Conversion.setFlag(flagsPointer, 1 << 14, value); } }
        /// <summary>
        /// Panel appears also through walls. => Bool
        /// </summary>
        public bool OVERLAY { get { return Conversion.getFlag(flagsPointer, 1 << 12); } set { Conversion.setFlag(flagsPointer, 1 << 12, value); } }
        /// <summary>
        /// Panel is transparent (alpha blending). => Bool
        /// </summary>
        public bool TRANSLUCENT { get { return Conversion.getFlag(flagsPointer, 1 << 10); } set { Conversion.setFlag(flagsPointer, 1 << 10, value); } }
        /// <summary>
        /// Panel appears with color/light filter. => Bool
        /// </summary>
        public bool FILTER { get { return Conversion.getFlag(flagsPointer, 1 << 20); } set { Conversion.setFlag(flagsPointer, 1 << 20, value); } }
        /// <summary>
        /// Panel is displayed at full lightness. => Bool
        /// </summary>
        public bool LIGHT { get { return Conversion.getFlag(flagsPointer, 1 << 19); } set { Conversion.setFlag(flagsPointer, 1 << 19, value); } }
        /// <summary>
        /// Panel is horizontally centered on the screen. => Bool
        /// </summary>
        public bool CENTER_X { get { return Conversion.getFlag(flagsPointer, 1 << 8); } set { Conversion.setFlag(flagsPointer, 1 << 8, value); } }
        /// <summary>
        /// Panel is vertically centered on the screen. => Bool
        /// </summary>
        public bool CENTER_Y { get { return Conversion.getFlag(flagsPointer, 1 << 9); } set { Conversion.setFlag(flagsPointer, 1 << 9, value); } }
        /// <summary>
        /// Panel is displayed with a shadow. => Bool
        /// </summary>
        public bool SHADOW { get { return Conversion.getFlag(flagsPointer, 1 << 18); } set { Conversion.setFlag(flagsPointer, 1 << 18, value); } }
        /// <summary>
        /// Outline flag (obsolete). => Bool
        /// </summary>
        public bool OUTLINE { get { return Conversion.getFlag(flagsPointer, 1 << 15); } set { Conversion.setFlag(flagsPointer, 1 << 15, value); } }
        /// <summary>
        /// Panel cannot be focused by the mouse for dragging or selecting. => Bool
        /// </summary>
        public bool UNTOUCHABLE { get { return Conversion.getFlag(flagsPointer, 1 << 0); } set { Conversion.setFlag(flagsPointer, 1 << 0, value); } }
        #endregion PROPERTIES


        #region FUNCTIONS
        /// <summary>
        /// Define the behaviour of a soft button. => Double
        /// </summary>
        /// <param name="num">=> Panel index from 0 to total number. => Int</param>
        /// <param name="type">=> Type and response pattern of the button: 
        ///     button_nonflat => Button is not flat. This means that the image does not change with the mouse. Responds to any mouse event.
        ///     button_autoswitch => Button is not flat and toggles between on and off state. Function_click is called at push. Responds to any mouse event.
        ///     button_toggle	Button is flat and toggles between on and off state. Function_over is called when over, function_click at push, function_leave when selected. Changes with mouse over.
        ///     button_manual	Button calls function_click at push. Changes with mouse over.
        ///     button_auto	Button calls function_click while pushed down. The 'you' and 'my' pointers refer to the button. Changes with mouse over.
        ///     button_repeat	Button repeatedly calls function_click while kept pushed down. Changes with mouse over.
        ///     button_select	Button is flat and toggles between on and off state. Function_over is called when over, function_click at push. Changes with mouse over.
        ///     button_radio	Button inside a group of radio buttons (with the same x and y position). Button is flat and only the last w pressed button of a group is selected. Changes with mouse.
        ///     button_state	Multi-state button that can be controlled by the button_state function and queried by its variable. The button has as many states as defined through button_state. Other than that the type acts like button_manual, except that the mouse bitmaps, the you pointer, and the event function button_event (see panel_setevent) refer to the current state. Changes with mouse. => Int
        /// </param>
        /// <param name="x">=> x position in the panel (for button_radio, button_state rather the group and state number). - [0;pixels] => Double</param>
        /// <param name="y">=> y position in the panel. - [0:pixels] => Double</param>
        /// <param name="bmapOn">=> Active mouse bitmap for normal click (single-buffered). Use null to keep the current setting. - [null;bitmap] => Bitmap</param>
        /// <param name="bmapOff">=> Inactive mouse bitmap (single-buffered). Use null to keep the current setting. - [null;bitmap] => Bitmap</param>
        /// <param name="bmapOver">=> Over mouse bitmap for highlighting when the mouse moves over the button (single-buffered). - [null;bitmap] => Bitmap</param>
        /// <param name="bmapOverOff">=> Over mouse bitmap for highlighting when the mouse moves over the button when the button is clicked (single-buffered). - [null;bitmap] => Bitmap</param>
        /// <param name="functionClick">=> Function executed when the button is activated. The you, me, and other pointers refer to the panel. - [null;function] => Function</param>
        /// <param name="functionLeave">=> Function executed when the button is de-activated. The you, me, and other pointers refer to the panel. - [null;function] => Function</param>
        /// <param name="functionOver">=> Function executed while the mouse is kept over the button. The you, me, and other pointers refer to the panel. - [null;function] => Function</param>
        /// <returns></returns>
        public double pan_setbutton(int num, int type, double x, double y, BMAP bmapOn, BMAP bmapOff, BMAP bmapOver, BMAP bmapOverOff, EventVar functionClick, EventVar functionLeave, EventVar functionOver)
        {
            // Null bitmaps stay as zero pointers, which per the parameter docs keeps the current
            // setting.
            IntPtr bmapOnPointer = IntPtr.Zero;
            IntPtr bmapOffPointer = IntPtr.Zero;
            IntPtr bmapOverPointer = IntPtr.Zero;
            IntPtr bmapOverOffPointer = IntPtr.Zero;
            IntPtr functionClickPointer = IntPtr.Zero;
            IntPtr functionLeavePointer = IntPtr.Zero;
            IntPtr functionOverPointer = IntPtr.Zero;
            // One local is reused for all three callbacks, so after this method returns it holds
            // only the last wrapper created.
            Scheduler.EventVarReference eventFunction = null;

            if (bmapOn != null)
                bmapOnPointer = bmapOn.getIntPtr();

            if (bmapOff != null)
                bmapOffPointer = bmapOff.getIntPtr();

            if (bmapOver != null)
                bmapOverPointer = bmapOver.getIntPtr();

            if (bmapOverOff != null)
                bmapOverOffPointer = bmapOverOff.getIntPtr();

            if (functionClick != null)
            {
                // Each callback is wrapped in a reference bound to this panel's engine pointer,
                // and the engine receives a native function pointer for the wrapper's delegate.
                eventFunction = new Scheduler.EventVarReference(functionClick, this.EngineObjectPointer);
                functionClickPointer = Marshal.GetFunctionPointerForDelegate(eventFunction.NativeEventVarFunc);
            }

            if (functionLeave != null)
            {
                eventFunction = new Scheduler.EventVarReference(functionLeave, this.EngineObjectPointer);
                functionLeavePointer = Marshal.GetFunctionPointerForDelegate(eventFunction.NativeEventVarFunc);
            }

            if (functionOver != null)
            {
                eventFunction = new Scheduler.EventVarReference(functionOver, this.EngineObjectPointer);
                functionOverPointer = Marshal.GetFunctionPointerForDelegate(eventFunction.NativeEventVarFunc);
            }

            // Every numeric argument is converted to the engine's var format, and the result is
            // converted back. Bitmaps and callbacks passed as null go to the engine as null
            // pointers.
            return Conversion.varToDouble(NativeEngFun.pan_setbutton(EngineObjectPointer, Conversion.doubleToVar(num), Conversion.doubleToVar(type), Conversion.doubleToVar(x), Conversion.doubleToVar(y), bmapOnPointer, bmapOffPointer, bmapOverPointer, bmapOverOffPointer, functionClickPointer, functionLeavePointer, functionOverPointer));
        }

        /// <summary>
        /// Add a number display to a panel. => Double
        /// </summary>
        /// <param name="num">=> Panel index from 0 to total number. => Int</param>
        /// <param name="x">=> x position in the panel. - [0;pixels] => Double</param>
        /// <param name="y">=> y position in the panel. - [0:pixels] => Double</param>
        /// <param name="format">=> format string of the number "0.00". NULL for "0". - [String;null] => String</param>
        /// <param name="font">=> Font for the numbers. => Font</param>
        /// <param name="factor">=> Display factor. => Double</param>
        /// <param name="pv">=> Pointer to a variable => Reference</param>
        /// <returns></returns>
        public double pan_setdigits(int num, double x, double y, string format, FONT font, double factor, DoubleGet pv)
        {
            IntPtr formatPointer = IntPtr.Zero;
            // A null font is sent as a null pointer.
            IntPtr fontPointer = IntPtr.Zero;
            
            // A native variable is created for every call, even when the engine later rejects the
            // element, and it is registered only on a non-zero result.
            NativeVarUpdateable variableRef = new NativeVarUpdateable(pv, null, true);

            double returnValue = 0;

            if (format != null)
                formatPointer = Conversion.getIntPtrForString(format);

            if (font != null)
                fontPointer = font.getIntPtr();

            returnValue = Conversion.varToDouble(NativeEngFun.pan_setdigits(EngineObjectPointer, Conversion.doubleToVar(num), Conversion.doubleToVar(x), Conversion.doubleToVar(y), formatPointer, fontPointer, Conversion.doubleToVar(factor), variableRef.getIntPtr()));

            // The format string is freed only after the native call has returned, so the engine
            // can read it during the call. Freeing is limited to the case where it was allocated.
            if (format != null)
                Marshal.FreeHGlobal(formatPointer);
            
            // The engine result is compared against exactly 0 to detect failure. Any other value
            // is cast to int and used as the element index that keys the scheduler registration,
            // so 3.0 keys element 3.
            if (!returnValue.Equals(0))
            {
                // The old registration for kind 1 at this index is removed before the new one is
                // attached, so re-creating a digit display replaces its getter instead of stacking
                // a second one.
                Scheduler.removeNativeVarUpdateableFromPanel(this, 1, (int)returnValue);
                variableRef.attachToPanel(this, 1, (int)returnValue);
                // The scheduler keeps the updateable after this call and refreshes the native
                // variable from the managed getter, so the engine sees changes to the value
                // without further calls.
                Scheduler.addNativeVarUpdateable(variableRef);
            }

            return returnValue;
        }
        /// <summary>
        /// Add text to a panel. => Double
        /// </summary>
        /// <param name="num">=> Panel index from 0 to total number. => Int</param>
        /// <param name="x">=> x position in the panel. - [0;pixels] => Double</param>
        /// <param name="y">=> y position in the panel. - [0:pixels] => Double</param>
        /// <param name="font">=> Font for the numbers. => Font</param>
        /// <param name="pv">=> Pointer to a variable => Reference</param>
        /// <returns></returns>
        public double pan_setstring(int num, double x, double y, FONT font,StringGet pv)
        {
            IntPtr fontPointer = IntPtr.Zero;
            // This wraps a string getter instead of a double one, so text displays are kept
            // current through the string updateable list.
            NativeStringUpdateable variableRef = new NativeStringUpdateable(pv, null, true);
            double returnValue = 0;

            if (font != null)
                fontPointer = font.getIntPtr();

            returnValue = Conversion.varToDouble(NativeEngFun.pan_setstring(EngineObjectPointer, Conversion.doubleToVar(num), Conversion.doubleToVar(x), Conversion.doubleToVar(y), fontPointer, variableRef.getIntPtr()));

            if (!returnValue.Equals(0))
            {
                // Text displays share kind 1 with digit displays, but they are removed through the
                // string-specific scheduler list.
                Scheduler.removeNativeStringUpdateableFromPanel(this, 1, (int)returnValue);
                variableRef.attachToPanel(this, 1, (int)returnValue);
                Scheduler.addNativeStringUpdateable(variableRef);
            }
            return returnValue;
        }
        /// <summary>
        /// Add an analog clock needle to a panel. => Double
        /// </summary>
        /// <param name="num">=> Panel index from 0 to total number. => Int</param>
        /// <param name="x">=> x position in the panel. - [0;pixels] => Double</param>
        /// <param name="y">=> y position in the panel. - [0:pixels] => Double</param>
        /// <param name="bmap">=> Bitmap for the needle. => Bitmap</param>        
        /// <param name="cx">=> Needle x position in the bitmap. - [0;bitmap_width] => Double</param>
        /// <param name="cy">=> Needle y position in the bitmap.  - [0;bitmap_height] => Double</param>
        /// <param name="angle">=> Angle factor. Use 360 to turn once per unit - [0;-/+360] => Double</param>
        /// <param name="min">=> Minimum variable content => Double</param>
        /// <param name="max">=> Maximum variable content => Double</param>        
        /// <param name="pv">=> Pointer to a variable => Reference</param>
        /// <returns></returns>
        public double pan_setneedle(int num, double x, double y, BMAP bmap, double cx, double cy, double angle, double min, double max, DoubleGet pv)
        {
            // A null needle bitmap is passed as a null pointer.
            IntPtr bmapPointer = IntPtr.Zero;
            NativeVarUpdateable variableRef = new NativeVarUpdateable(pv, null, true);
            double returnValue = 0;

            if (bmap != null)
                bmapPointer = bmap.getIntPtr();
			// A zero return is treated as failure, so the scheduler registration below is skipped
			// and the managed getter is never polled for this needle.
			returnValue = Conversion.varToDouble(NativeEngFun.pan_setneedle(EngineObjectPointer, Conversion.doubleToVar(num), Conversion.doubleToVar(x), Conversion.doubleToVar(y), bmapPointer, Conversion.doubleToVar(cx), Conversion.doubleToVar(cy), Conversion.doubleToVar(angle), Conversion.doubleToVar(min), Conversion.doubleToVar(max), variableRef.getIntPtr()));

            if (!returnValue.Equals(0))
            {
                // Any updateable already registered under the same panel, kind 6 and element index
                // is removed first, so re-adding a needle at an existing index leaves one getter
                // per element.
                Scheduler.removeNativeVarUpdateableFromPanel(this, 6, (int)returnValue);
                variableRef.attachToPanel(this, 6, (int)returnValue);
                Scheduler.addNativeVarUpdateable(variableRef);
            }
            return returnValue;
        }
        /// <summary>
        /// Set or get the module and element position in the panel. This can be used for merging the element into the common position pool for adjustments. => Double
        /// </summary>
        /// <param name="type">=> Initialization flag 'set' for setting a new position and 'get' for returning an existing, clipboard, or merged position. 'get' also returns the number of positions if the pool is pre-defined. => Double Constant</param>
        /// <param name="num">=> Panel index from 0 to total number - 1. Clipboard index after 'set' or 'get' with 'clipboard'. => Int</param>
        /// <param name="xy">=> Position value returned by pan_getpos and 'num' for 'reference' and 'link'. Defines the position of the pool entries. For pan_getpos, 'val' is returned as pool quantity if the flag 'get', 'clipboard' is used. => Vector</param>
        /// <returns></returns>
        public double pan_setpos(int type, int num, Vector xy)
        {
            // A null vector is rejected with an exception before any native call. The other
            // setters accept null bitmaps instead.
            if (xy == null)
                throw new Exception("xy was null!");

            // The engine result is passed through varToDouble before it is returned.
            return Conversion.varToDouble(NativeEngFun.pan_setpos(EngineObjectPointer, Conversion.doubleToVar(type), Conversion.doubleToVar(num), xy.getIntPtr()));
        }
        /// <summary>
        /// Get the module and element position in the panel. => Double
        /// </summary>
        /// <param name="type">=> Initialization flag 'default' for the set default position, 'reference' for returning the pool or clipboard position, and 'link' for returning the pre-settings. => Double Constant</param>
        /// <param name="num">=> Panel index from 0 to total number - 1. Clipboard index after 'set' or 'get' with 'get', 'clipboard'. => Int</param>
        /// <param name="xy">=> Position value returned by pan_getpos and 'num' for 'reference' and 'link'. Defines the position of the pool entries. For pan_getpos, 'val' is returned as pool quantity if the flag 'get', 'clipboard' is used. => Vector</param>
        /// <returns></returns>
        public double pan_getpos(int type, int num, Vector xy)
        {
            if (xy == null)
                throw new Exception("xy was null!");

            return Conversion.varToDouble(NativeEngFun.pan_getpos(EngineObjectPointer, Conversion.doubleToVar(type), Conversion.doubleToVar(num), xy.getIntPtr()));
        }
        /// <summary>
        /// Set or change the sheet bitmaps of a panel element to a panner. Elements like buttons and digits are allocating separate bitmap storage for each panner at initialization by calling 'pan_set…' functions. The functions 'pan_getbmap' and 'pan_setbmap' assign a different bitmap reference within the existing storage area. => Double
        /// </summary>
        /// <param name="type">=> Element of the panner for bitmap access - 'default' for the panel's own bitmap bounds. 'pan_setbmap' and 'pan_getbmap' recognize following bitmap indices: 'type_button_on', 'type_button_off', 'type_button_over', and 'type_button_overoff' for button bitmaps. 'type_digits', 'type_window', or 'type_needle' for digit, window, or needle bitmaps. 'clipboard' for a panner sheet clipboard. => Double</param>
        /// <param name="num">=> Sheet index from 0 to total number of sheets in the panner - 1 for 'pan_getbmap' and 'pan_setbmap'. Clipboard index after 'pan_setbmap' or 'pan_getbmap' with 'clipboard'. => Double</param>
        /// <param name="bmap">=> Bitmap handle of type BMAP for 'pan_getbmap' and type DATA for 'pan_setbmap'. Any valid bitmap may alternatively be used as 'frame' index => Bitmap</param>
        /// <returns></returns>
        public double pan_setbmap(int type, double num, BMAP bmap)
        {
            // The bitmap is mandatory here: null throws instead of being sent as a null pointer.
            if (bmap == null)
                throw new Exception("bmap was null!");

            return Conversion.varToDouble(NativeEngFun.pan_setbmap(EngineObjectPointer, Conversion.doubleToVar(type), Conversion.doubleToVar(num), bmap.getIntPtr()));
        }
        /// <summary>
        /// Set or get the RGB color components of a text or digit font of a panel. The panner 'color' element is given for initialization of the font color(s) elsewhere by the 'pan_set…' functions. To change the color, the existing color pool is linked into a new color, but no new color storage area is allocated. => Double
        /// </summary>
        /// <param name="type">=> Element of the panner for color access - 'default' for the font's own color bounds. 'type_text' or 'type_digits' for text or digit color. 'clipboard' for a panner color clipboard. => Double</param>
        /// <param name="num">=> Color or font index - For 'pan_setcolor', this is the offset into the existing color storage area that has been allocated for the panel colors by the 'pan_set…' functions. For 'pan_getcolor', this is the color or font index inside the panner color space. => Double</param>
        /// <param name="color">=> Color handle of type COLOR for 'pan_getcolor' and type DATA for 'pan_setcolor'.=>Color</param>
        /// <returns></returns>
        public double pan_setcolor(int type, int num, Color color)
        {
            IntPtr colorPointer = IntPtr.Zero;

            // A null colour is forwarded to the engine as a null pointer.
            if (color != null)
                colorPointer = color.getIntPtr();

            return Conversion.varToDouble(NativeEngFun.pan_setcolor(EngineObjectPointer, Conversion.doubleToVar(type), Conversion.doubleToVar(num), colorPointer));
        }
        /// <summary>
        /// Add a slider to a panel. => Double
        /// </summary>
        /// <param name="num">=> Panel index from 0 to total number. => Int</param>
        /// <param name="x">=> x position in the panel. - [0;pixels] => Double</param>
        /// <param name="y">=> y position in the panel. - [0:pixels] => Double</param>
        /// <param name="bmapBg">=> Bitmap for the background bar of a horizontal slider. NULL for no background bitmap. - [BMAP;null] => Bitmap</param>
        /// <param name="bmapKnob">=> Bitmap for the sliding knob of the slider.  => Bitmap</param>        
        /// <param name="min">=> Minimum variable content => Double</param>
        /// <param name="max">=> Maximum variable content => Double</param>        
        /// <param name="pvSet">=> Pointer to changeable variable => Reference</param>
        /// <param name="pvGet">=> Pointer to a constant variable => Reference</param>        
        /// <returns></returns>
        public double pan_setslider(int num, double x, double y, BMAP bmapBg, BMAP bmapKnob, double min, double max, DoubleSet pvSet, DoubleGet pvGet)
        {
            IntPtr bmapBgPointer = IntPtr.Zero;
            IntPtr bmapKnobPointer = IntPtr.Zero;
            // The slider is bound to both a getter and a setter within one updateable.
            NativeVarUpdateable variableRef = new NativeVarUpdateable(pvGet, pvSet, true);
            double returnValue = 0;

            if (bmapBg != null)
                bmapBgPointer = bmapBg.getIntPtr();
            if (bmapKnob != null)
                bmapKnobPointer = bmapKnob.getIntPtr();

            returnValue = Conversion.varToDouble(NativeEngFun.pan_setslider(EngineObjectPointer, Conversion.doubleToVar(num), Conversion.doubleToVar(x), Conversion.doubleToVar(y), bmapBgPointer, bmapKnobPointer, Conversion.doubleToVar(min), Conversion.doubleToVar(max),variableRef.getIntPtr()));
            if (!returnValue.Equals(0))
            {
                // Sliders are registered under kind 4. The updateable gets both the getter and the
                // setter, so changes the engine makes through the knob can flow back to managed
                // code.
                Scheduler.removeNativeVarUpdateableFromPanel(this, 4, (int)returnValue);
                variableRef.attachToPanel(this, 4, (int)returnValue);
                Scheduler.addNativeVarUpdateable(variableRef);
            }
            return returnValue;
        }
        /// <summary>
        /// Link a panel with one variable or list of variables. It is useful for framing variable strings within a box. However, to maintain compatibility with the older Acknex panner versions, this function permits also to add and change single panel elements. To change or animate a group, like a digit sheet, task or soft button, it must be removed and re-added with new parameters or a new bitmap or color index. => Double
        /// </summary>
        /// <param name="type">=>Element of the panner for conditional execution - type_button, type_digits, type_needle, type_slider, or type_window of module type_string. => Double</param>
        /// <param name="num">=> Element index (button number, button state, digit number, needle number, or slider number) of the module and element. => Double</param>
        /// <param name="pv">=> For reading: variable pointer via 'ptr_for'. For writing: variable string pointer via '_s' or '_for_string'. The variable filters registered last to a group are updated first when the mouse selects the group element. When a 'variable' function is defined for the panel, the first filter is used for clock and tick rate test. => Reference</param>        
        /// <returns></returns>
        public double pan_setvar(int type, int num, DoubleGet pv)
        {
            // Only a getter is bound, so the engine gets a read-only link to the value.
            NativeVarUpdateable variableRef = new NativeVarUpdateable(pv, null, true);
            double returnValue = 0;

            returnValue = Conversion.varToDouble(NativeEngFun.pan_setvar(EngineObjectPointer, Conversion.doubleToVar(type), Conversion.doubleToVar(num), variableRef.getIntPtr()));
            if (!returnValue.Equals(0))
            {
                // Unlike the other setters, this registration is keyed by the caller's type and
                // num, not by the engine's return value.
                Scheduler.removeNativeVarUpdateableFromPanel(this, type, num);
                variableRef.attachToPanel(this, type, num);
                Scheduler.addNativeVarUpdateable(variableRef);
            }
            return returnValue;
        }
        /// <summary>
        /// Add the window element to a panel. => Double
        /// </summary>
        /// <param name="num">=> Panel index from 0 to total number. => Int</param>       
        /// <param name="x">=> x position in the panel. - [0;pixels] => Double</param>
        /// <param name="y">=> y position in the panel. - [0:pixels] => Double</param>
        /// <param name="dx">=> x panel size. - [0;pixels] => Double</param>
        /// <param name="dy">=> y panel size. - [0:pixels] => Double</param>
        /// <param name="bmap">=> Bitmap for the window frame.  => Bitmap</param>        
        /// <param name="px">=> Window's scroll variable => Reference</param>
        /// <param name="py">=> Window's scroll variable => Reference</param>
        /// <returns></returns>
        public double pan_setwindow(int num, double x, double y, double dx, double dy, BMAP bmap, DoubleGet px, DoubleGet py)
        {
            IntPtr bmapPointer = IntPtr.Zero;
            NativeVarUpdateable variableRefX = null;
            NativeVarUpdateable variableRefY = null;

            if(px!=null)
                variableRefX = new NativeVarUpdateable(px, null, true);

            if(py!=null)
                variableRefY = new NativeVarUpdateable(py, null, true);

            double returnValue = 0;

            if (bmap != null)
                bmapPointer = bmap.getIntPtr();
            // A missing scroll getter is passed to the engine as a null pointer, so that axis gets
            // no linked variable.
            returnValue = Conversion.varToDouble(NativeEngFun.pan_setwindow(EngineObjectPointer, Conversion.doubleToVar(num), Conversion.doubleToVar(x), Conversion.doubleToVar(y), Conversion.doubleToVar(dx), Conversion.doubleToVar(dy), bmapPointer, variableRefX != null ? variableRefX.getIntPtr() : IntPtr.Zero, variableRefY != null ? variableRefY.getIntPtr() : IntPtr.Zero));

            if (!returnValue.Equals(0))
            {
                // One removal clears every updateable registered for this window index, then the X
                // and Y scroll variables are attached separately under the same kind 5 and index.
                Scheduler.removeNativeVarUpdateableFromPanel(this, 5, (int)returnValue);
                // This tests px rather than variableRefX. That is equivalent, because variableRefX
                // is created exactly when px is non-null.
                if (px != null)
                {
                    variableRefX.attachToPanel(this, 5, (int)returnValue);
                    Scheduler.addNativeVarUpdateable(variableRefX);
                }

                if (py != null)
                { 
                    variableRefY.attachToPanel(this, 5, (int)returnValue);
                    Scheduler.addNativeVarUpdateable(variableRefY);
                }
            }
            return returnValue;
        }
        /// <summary>
        ///  Attach a function to a panel element. => Double
        /// </summary>
        /// <param name="type">=> Type of module or element. => Int</param>       
        /// <param name="num">=> Element index (button, button state, digit, needle or slider number) of the module and element. => Int</param>        
        /// <param name="function">=> Function to execute. Defined in a script. The you, me, and other pointers point to the panel. => Function</param>
        /// <returns></returns>
        public double pan_setevent(int type, int num, EventVoid function)
        {
            // A null function stays as a zero pointer.
            IntPtr functionPointer = IntPtr.Zero;
            Scheduler.EventVoidReference eventFunction = null;
            if (function != null)
            {
                // The wrapper binds the callback to this panel's engine pointer. A null function
                // clears the event by passing a null pointer.
                eventFunction = new Scheduler.EventVoidReference(function, this.EngineObjectPointer);
                functionPointer = Marshal.GetFunctionPointerForDelegate(eventFunction.NativeEventVoidFunc);
            }

            return Conversion.varToDouble(NativeEngFun.pan_setevent(EngineObjectPointer, Conversion.doubleToVar(type), Conversion.doubleToVar(num), functionPointer));
        }
        /// <summary>
        /// Set or switch the button state of a multi-state button panel element when the button type is specified as 'button_state'. The panel element is addressed by its index num. => Double
        /// </summary>
        /// <param name="num">=> Panel index from 0 to total number - 1. => Int</param>        
        /// <param name="state">=> Button state index for multi-state switching, or 'toggle' for toggle-type switching (cyclic increment), or 'query' for read-out request. => Int</param>        
        /// <returns></returns>
        public double button_state(int num, int state)
        {
            // num and state are both converted to engine var format. Special state values are
            // handled by the engine.
            return Conversion.varToDouble(NativeEngFun.button_state(EngineObjectPointer, Conversion.doubleToVar(num), Conversion.doubleToVar(state)));
        }
        #endregion FUNCTIONS
    }
}
