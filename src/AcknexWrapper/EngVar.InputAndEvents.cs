using AcknexWrapper.Native;
using static AcknexWrapper.Scheduler;

namespace AcknexWrapper
{
    /// <summary>
    /// Access some internal variables read-only.
    /// </summary>
    public static partial class EngVar
    {
        /// <summary>
        /// Key "o" pressed?
        /// </summary>
        public static bool key_o
        {
            // Each read goes through the engine fresh: the stored pointer is dereferenced to reach
            // the engine variable, and ON_AS_FLAG decides which bit of it counts as pressed, so
            // nothing is cached between calls.
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyOPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "p" pressed?
        /// </summary>
        public static bool key_p
        {
            // Same pattern as key_o: follow keyPPointer to the engine variable and test it against
            // ON_AS_FLAG.
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyPPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "q" pressed?
        /// </summary>
        public static bool key_q
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyQPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "r" pressed?
        /// </summary>
        public static bool key_r
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyRPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "s" pressed?
        /// </summary>
        public static bool key_s
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keySPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "t" pressed?
        /// </summary>
        public static bool key_t
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyTPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "u" pressed?
        /// </summary>
        public static bool key_u
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyUPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "v" pressed?
        /// </summary>
        public static bool key_v
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyVPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "w" pressed?
        /// </summary>
        public static bool key_w
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyWPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "x" pressed?
        /// </summary>
        public static bool key_x
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyXPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "y" pressed?
        /// </summary>
        public static bool key_y
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyYPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "z" pressed?
        /// </summary>
        public static bool key_z
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyZPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "cursor up" (i. e., "arrow up") pressed?
        /// </summary>
        public static bool key_cuu
        {
            // The four cursor properties use the engine's short names (cuu, cud, cur, cul) as they
            // stand, so their names match the engine variables they read.
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyCuuPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "cursor down" pressed?
        /// </summary>
        public static bool key_cud
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyCudPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "cursor right" pressed?
        /// </summary>
        public static bool key_cur
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyCurPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "cursor left" pressed?
        /// </summary>
        public static bool key_cul
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyCulPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "page up" pressed?
        /// </summary>
        public static bool key_pgup
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyPgupPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "page down" pressed?
        /// </summary>
        public static bool key_pgdn
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyPgdnPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "home" pressed?
        /// </summary>
        public static bool key_home
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyHomePointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "end" pressed?
        /// </summary>
        public static bool key_end
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyEndPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "insert" pressed?
        /// </summary>
        public static bool key_ins
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyInsPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "delete" pressed?
        /// </summary>
        public static bool key_del
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyDelPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "carriage return" aka the enter/return key pressed?
        /// </summary>
        public static bool key_car
        {
            // key_car reads its own pointer, keyCarPointer; it shares no pointer with any other
            // key property in this file, so the two cannot be assumed to report the same state.
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyCarPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "calibration parameter" pressed?
        /// </summary>
        public static bool key_cal
        {
            // key_cal keeps the engine's name; its documented meaning comes only from the summary
            // above, the code just reads keyCalPointer like every other key.
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyCalPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "/" pressed?
        /// </summary>
        public static bool key_slash
        {
            // The punctuation keys from here on follow the same double indirection; each has its
            // own pointer field, so adding a key means adding both the property and its pointer.
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keySlashPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "=" pressed?
        /// </summary>
        public static bool key_equals
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyEqualsPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "." pressed?
        /// </summary>
        public static bool key_period
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyPeriodPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "," pressed?
        /// </summary>
        public static bool key_comma
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyCommaPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "[" pressed?
        /// </summary>
        public static bool key_brackl
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyBracklPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "]" pressed?
        /// </summary>
        public static bool key_brackr
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyBrackrPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key ";" pressed?
        /// </summary>
        public static bool key_semic
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keySemicPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key backslash pressed?
        /// </summary>
        public static bool key_bksl
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyBkslPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "'" pressed?
        /// </summary>
        public static bool key_apos
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyAposPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "-" pressed?
        /// </summary>
        public static bool key_minusc
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyMinuscPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key '`' pressed?
        /// </summary>
        public static bool key_grave
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyGravePointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "caps lock" pressed?
        /// </summary>
        public static bool key_caps
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyCapsPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "scroll lock" pressed?
        /// </summary>
        public static bool key_scrlk
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyScrlkPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "+" pressed?
        /// </summary>
        public static bool key_plus
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyPlusPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "ß" pressed?
        /// </summary>
        public static bool key_sz
        {
            // The umlaut and sharp-s keys are read exactly like the others; whether they ever
            // report pressed depends only on what the engine writes to their variables.
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keySzPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "ä" pressed?
        /// </summary>
        public static bool key_ae
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyAePointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "ü" pressed?
        /// </summary>
        public static bool key_ue
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyUePointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "ö" pressed?
        /// </summary>
        public static bool key_oe
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyOePointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "1" of the number row pressed?
        /// </summary>
        public static bool key_1
        {
            // The number row keys are named by digit; the getter body is identical to the letter
            // keys apart from the pointer field.
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(key1Pointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "2" of the number row pressed?
        /// </summary>
        public static bool key_2
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(key2Pointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "3" of the number row pressed?
        /// </summary>
        public static bool key_3
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(key3Pointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "4" of the number row pressed?
        /// </summary>
        public static bool key_4
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(key4Pointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "5" of the number row pressed?
        /// </summary>
        public static bool key_5
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(key5Pointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "6" of the number row pressed?
        /// </summary>
        public static bool key_6
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(key6Pointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "7" of the number row pressed?
        /// </summary>
        public static bool key_7
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(key7Pointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "8" of the number row pressed?
        /// </summary>
        public static bool key_8
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(key8Pointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "9" of the number row pressed?
        /// </summary>
        public static bool key_9
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(key9Pointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Key "0" of the number row pressed?
        /// </summary>
        public static bool key_0
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(key0Pointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Pause key pressed?
        /// </summary>
        public static bool key_pause
        {
            // key_pause is a plain state read; it has no matching on_ event property in this file.
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyPausePointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Left mouse button pressed?
        /// </summary>
        public static bool mouse_left
        {
            // Mouse buttons use the same flag test as keys, so they report pressed or not, never a
            // count or a pressure.
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(mouseLeftPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Right mouse button pressed?
        /// </summary>
        public static bool mouse_right
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(mouseRightPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Middle mouse/wheel button pressed?
        /// </summary>
        public static bool mouse_middle
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(mouseMiddlePointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 1. Joystick 1. Indicator "1".
        /// </summary>
        public static double joy_1
        {
            // Gamepad values are not flags: the engine variable is converted to a double, so
            // callers get a numeric range rather than true or false.
            get { return Conversion.getDoubleFromVarPointer(joy1Pointer); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 1. Joystick 1. Indicator "2".
        /// </summary>
        public static double joy_2
        {
            // Reads joy2Pointer, which belongs to the first gamepad's second indicator, not to the
            // second gamepad; the second gamepad's fields carry a joy2_ prefix with an underscore.
            get { return Conversion.getDoubleFromVarPointer(joy2Pointer); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 1. Joystick 1. Indicator "3".
        /// </summary>
        public static double joy_3
        {
            get { return Conversion.getDoubleFromVarPointer(joy3Pointer); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 1. Joystick 1. Indicator "4".
        /// </summary>
        public static double joy_4
        {
            get { return Conversion.getDoubleFromVarPointer(joy4Pointer); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 1. Joystick 1. Indicator "5".
        /// </summary>
        public static double joy_5
        {
            get { return Conversion.getDoubleFromVarPointer(joy5Pointer); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 1. Joystick 1. Indicator "6".
        /// </summary>
        public static double joy_6
        {
            get { return Conversion.getDoubleFromVarPointer(joy6Pointer); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 1. Joystick 1. Indicator "7".
        /// </summary>
        public static double joy_7
        {
            get { return Conversion.getDoubleFromVarPointer(joy7Pointer); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 1. Joystick 1. Indicator "8".
        /// </summary>
        public static double joy_8
        {
            get { return Conversion.getDoubleFromVarPointer(joy8Pointer); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 1. Joystick 1. Indicator "9".
        /// </summary>
        public static double joy_9
        {
            get { return Conversion.getDoubleFromVarPointer(joy9Pointer); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 1. Joystick 1. Indicator "10".
        /// </summary>
        public static double joy_10
        {
            get { return Conversion.getDoubleFromVarPointer(joy10Pointer); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 1. Joystick 1. Indicator "11".
        /// </summary>
        public static double joy_11
        {
            get { return Conversion.getDoubleFromVarPointer(joy11Pointer); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 1. Joystick 1. Indicator "12".
        /// </summary>
        public static double joy_12
        {
            get { return Conversion.getDoubleFromVarPointer(joy12Pointer); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 2. Joystick 1. Indicator "1".
        /// </summary>
        public static double joy2_1
        {
            // Second gamepad indicators start here; their pointer fields are named joy2_1Pointer
            // onward, distinct from joy2Pointer used by joy_2 above.
            get { return Conversion.getDoubleFromVarPointer(joy2_1Pointer); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 2. Joystick 1. Indicator "2".
        /// </summary>
        public static double joy2_2
        {
            get { return Conversion.getDoubleFromVarPointer(joy2_2Pointer); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 2. Joystick 1. Indicator "3".
        /// </summary>
        public static double joy2_3
        {
            get { return Conversion.getDoubleFromVarPointer(joy2_3Pointer); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 2. Joystick 1. Indicator "4".
        /// </summary>
        public static double joy2_4
        {
            get { return Conversion.getDoubleFromVarPointer(joy2_4Pointer); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 2. Joystick 1. Indicator "5".
        /// </summary>
        public static double joy2_5
        {
            get { return Conversion.getDoubleFromVarPointer(joy2_5Pointer); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 2. Joystick 1. Indicator "6".
        /// </summary>
        public static double joy2_6
        {
            get { return Conversion.getDoubleFromVarPointer(joy2_6Pointer); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 2. Joystick 1. Indicator "7".
        /// </summary>
        public static double joy2_7
        {
            get { return Conversion.getDoubleFromVarPointer(joy2_7Pointer); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 2. Joystick 1. Indicator "8".
        /// </summary>
        public static double joy2_8
        {
            get { return Conversion.getDoubleFromVarPointer(joy2_8Pointer); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 2. Joystick 1. Indicator "9".
        /// </summary>
        public static double joy2_9
        {
            get { return Conversion.getDoubleFromVarPointer(joy2_9Pointer); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 2. Joystick 1. Indicator "10".
        /// </summary>
        public static double joy2_10
        {
            get { return Conversion.getDoubleFromVarPointer(joy2_10Pointer); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 2. Joystick 1. Indicator "11".
        /// </summary>
        public static double joy2_11
        {
            get { return Conversion.getDoubleFromVarPointer(joy2_11Pointer); }
        }

        /// <summary>
        /// Status of Joypad/Gamepad's 2. Joystick 1. Indicator "12".
        /// </summary>
        public static double joy2_12
        {
            // Last gamepad indicator; each pad exposes twelve values, numbered 1 to 12.
            get { return Conversion.getDoubleFromVarPointer(joy2_12Pointer); }
        }

        /// <summary>
        /// Event that is fired whenever the key "backspace" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_bksp
        {
            // The getter hands out the shared handler object itself, so callers attaching scripts
            // to it change what runs for every user of on_bksp.
            get { return onBkspEventHandler; }
            // Assigning does not replace the stored handler: the value is passed to
            // checkWhetherObjectEqualsForSetProperty on the existing one, so the field keeps
            // pointing at the same object.
            set { onBkspEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "enter" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_enter
        {
            // Same get and set pattern as on_bksp; the handler object behind on_enter stays fixed
            // for the life of the class.
            get { return onEnterEventHandler; }
            // The setter defers to the existing handler rather than swapping it in, as with every
            // event property here.
            set { onEnterEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "escape" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_esc
        {
            // on_esc returns its single shared handler; nothing here creates a new one per caller.
            get { return onEscEventHandler; }
            set { onEscEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "alt" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_alt
        {
            get { return onAltEventHandler; }
            set { onAltEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "ctrl" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_ctrl
        {
            get { return onCtrlEventHandler; }
            set { onCtrlEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "shiftl" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_shiftl
        {
            // Left and right shift have separate handlers, so a script on on_shiftl does not run
            // for the right shift key.
            get { return onShiftlEventHandler; }
            set { onShiftlEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "shiftr" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_shiftr
        {
            // Counterpart to on_shiftl, tied only to onShiftrEventHandler.
            get { return onShiftrEventHandler; }
            set { onShiftrEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "space" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_space
        {
            get { return onSpaceEventHandler; }
            set { onSpaceEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "tab" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_tab
        {
            get { return onTabEventHandler; }
            set { onTabEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "F1" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_f1
        {
            // The function keys F1 to F12 each own one handler field; they follow the same get and
            // set pattern.
            get { return onF1EventHandler; }
            set { onF1EventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "F2" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_f2
        {
            get { return onF2EventHandler; }
            set { onF2EventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "F3" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_f3
        {
            get { return onF3EventHandler; }
            set { onF3EventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "F4" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_f4
        {
            get { return onF4EventHandler; }
            set { onF4EventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "F5" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_f5
        {
            get { return onF5EventHandler; }
            set { onF5EventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "F6" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_f6
        {
            get { return onF6EventHandler; }
            set { onF6EventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "F7" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_f7
        {
            get { return onF7EventHandler; }
            set { onF7EventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "F8" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_f8
        {
            get { return onF8EventHandler; }
            set { onF8EventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "F9" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_f9
        {
            get { return onF9EventHandler; }
            set { onF9EventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "F10" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_f10
        {
            get { return onF10EventHandler; }
            set { onF10EventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "F11" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_f11
        {
            get { return onF11EventHandler; }
            set { onF11EventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "F12" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_f12
        {
            get { return onF12EventHandler; }
            set { onF12EventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "a" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_a
        {
            // Letter events a to z mirror the key_ state properties in naming, but these fire on a
            // press while the key_ properties report the current state when read.
            get { return onAEventHandler; }
            set { onAEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "b" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_b
        {
            get { return onBEventHandler; }
            set { onBEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "c" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_c
        {
            get { return onCEventHandler; }
            set { onCEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "d" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_d
        {
            get { return onDEventHandler; }
            set { onDEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "e" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_e
        {
            get { return onEEventHandler; }
            set { onEEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "f" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_f
        {
            get { return onFEventHandler; }
            set { onFEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "g" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_g
        {
            get { return onGEventHandler; }
            set { onGEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "h" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_h
        {
            get { return onHEventHandler; }
            set { onHEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "i" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_i
        {
            get { return onIEventHandler; }
            set { onIEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "j" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_j
        {
            get { return onJEventHandler; }
            set { onJEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "k" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_k
        {
            get { return onKEventHandler; }
            set { onKEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "l" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_l
        {
            get { return onLEventHandler; }
            set { onLEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "m" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_m
        {
            get { return onMEventHandler; }
            set { onMEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "n" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_n
        {
            get { return onNEventHandler; }
            set { onNEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "o" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_o
        {
            get { return onOEventHandler; }
            set { onOEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "p" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_p
        {
            get { return onPEventHandler; }
            set { onPEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "q" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_q
        {
            get { return onQEventHandler; }
            set { onQEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "r" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_r
        {
            get { return onREventHandler; }
            set { onREventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "s" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_s
        {
            get { return onSEventHandler; }
            set { onSEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "t" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_t
        {
            get { return onTEventHandler; }
            set { onTEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "u" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_u
        {
            get { return onUEventHandler; }
            set { onUEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "v" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_v
        {
            get { return onVEventHandler; }
            set { onVEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "w" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_w
        {
            get { return onWEventHandler; }
            set { onWEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "x" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_x
        {
            get { return onXEventHandler; }
            set { onXEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "y" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_y
        {
            get { return onYEventHandler; }
            set { onYEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "z" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_z
        {
            get { return onZEventHandler; }
            set { onZEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "cursor up" (aka the up arrow key) is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_cuu
        {
            // Cursor events keep the same short engine names as the key_cu properties.
            get { return onCuuEventHandler; }
            set { onCuuEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "cursor down" (aka the down arrow key) is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_cud
        {
            get { return onCudEventHandler; }
            set { onCudEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "cursor right" (aka the right arrow key) is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_cur
        {
            get { return onCurEventHandler; }
            set { onCurEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "cursor left" (aka the left arrow key) is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_cul
        {
            get { return onCulEventHandler; }
            set { onCulEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "page up" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_pgup
        {
            get { return onPgupEventHandler; }
            set { onPgupEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "page down" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_pgdn
        {
            get { return onPgdnEventHandler; }
            set { onPgdnEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "home" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_home
        {
            get { return onHomeEventHandler; }
            set { onHomeEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "end" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_end
        {
            get { return onEndEventHandler; }
            set { onEndEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "insert" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_ins
        {
            get { return onInsEventHandler; }
            set { onInsEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "delete" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_del
        {
            get { return onDelEventHandler; }
            set { onDelEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "carriage return" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_car
        {
            // on_car has its own handler, separate from on_enter, so attaching to one does not
            // attach to the other.
            get { return onCarEventHandler; }
            set { onCarEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "calibration parameter" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_cal
        {
            // Named after the engine's cal key; handled exactly like the other events.
            get { return onCalEventHandler; }
            set { onCalEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "/" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_slash
        {
            get { return onSlashEventHandler; }
            set { onSlashEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "=" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_equals
        {
            get { return onEqualsEventHandler; }
            set { onEqualsEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "." is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_period
        {
            get { return onPeriodEventHandler; }
            set { onPeriodEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "," is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_comma
        {
            get { return onCommaEventHandler; }
            set { onCommaEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "[" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_brackl
        {
            get { return onBracklEventHandler; }
            set { onBracklEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "]" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_brackr
        {
            get { return onBrackrEventHandler; }
            set { onBrackrEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key ";" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_semic
        {
            get { return onSemicEventHandler; }
            set { onSemicEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "backslash" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_bksl
        {
            get { return onBkslEventHandler; }
            set { onBkslEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "'" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_apos
        {
            get { return onAposEventHandler; }
            set { onAposEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }

        /// <summary>
        /// Event that is fired whenever the key "-" is pressed.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_minusc
        {
            get { return onMinuscEventHandler; }
            // Final event property; every setter in this file goes through
            // checkWhetherObjectEqualsForSetProperty, so any new one should do the same to keep
            // the stored handler fixed.
            set { onMinuscEventHandler.checkWhetherObjectEqualsForSetProperty(value); }
        }
    }
}
