using Native = AcknexWrapper.Native;
using static AcknexWrapper.Native.Conversion;
using System.Collections.Generic;

namespace AcknexWrapper
{
    /// <summary>
    /// used to communicate with the engine -> current state of the engine
    /// </summary>
    public static partial class EngVar
    {
        #region internal engine variables


        /// <summary>
        /// Default close routine that the engine can schedule when no custom one is given. It
        /// yields a single null item and then ends, so a consumer stepping through it sees exactly
        /// one step with no method to run.
        /// </summary>
        public static IEnumerable<ScheduleMethod> standardOnCloseFunction()
        {
            // The lone null keeps this an iterator with one step rather than an empty sequence.
            // Consumers must accept a null element.
            yield return null;
        }

        /// <summary>
        /// Must run before any property of this class is read or written. Every accessor reads one
        /// of the pointer fields that initializePointers fills from this base pointer.
        /// </summary>
        public static void initializeEngVar(System.IntPtr engVarPointer) {


            // All pointer fields are derived from engVarPointer here. Calling this again with a
            // different base repoints every property at once.
            initializePointers(engVarPointer);
        }


        #region core


        /// <summary>
        /// Retrieves the engine version.
        /// </summary>
        public static double version
        {
            // Each get reads the engine value afresh through the stored pointer; nothing is cached
            // on the managed side. Two reads in a row may differ while the engine runs.
            get
            {
                return getDoubleFromVarPointer(versionPointer);
            }
        }

        /// <summary>
        /// Retrieves the edition type of the engine variant.
        /// </summary>
        public static double edition
        {
            get
            {
                return getDoubleFromVarPointer(editionPointer);
            }
        }

        /// <summary>
        /// Sets or retrieves the compatibility with all SDKs of the given engine version.
        /// </summary>
        public static double compatibility
        {
            get
            {
                return getDoubleFromVarPointer(compatibilityPointer);
            }
            // Writes go straight to engine memory through the pointer, with no range check here.
            // The engine sees the new value on its next use of the variable.
            set
            {
                setDoubleToVarPointer(compatibilityPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the status of the logo system.
        /// </summary>
        public static double logo
        {
            get
            {
                return getDoubleFromVarPointer(logoPointer);
            }
            // The value is passed through unchanged; any meaning of particular numbers is up to
            // the engine.
            set
            {
                setDoubleToVarPointer(logoPointer, value);
            }
        }

        /// <summary>
        /// Retrieves the status of the nexus system.
        /// </summary>
        public static double nexus
        {
            get
            {
                return getDoubleFromVarPointer(nexusPointer);
            }
        }

        /// <summary>
        /// Retrieves the status of the event system.
        /// </summary>
        public static double event_type
        {
            get
            {
                return getDoubleFromVarPointer(eventTypePointer);
            }
        }

        /// <summary>
        /// Sets or retrieves the engine's general warning safety level (uses:
        /// 0 - 4)
        /// </summary>
        public static double warn_level
        {
            // No clamping happens here. A value outside the 0 - 4 range named above is written as
            // given.
            get
            {
                return getDoubleFromVarPointer(warnLevelPointer);
            }
            set
            {
                setDoubleToVarPointer(warnLevelPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the freezing of the world and all other internal operations.
        /// </summary>
        public static double freeze_mode
        {
            get
            {
                return getDoubleFromVarPointer(freezeModePointer);
            }
            // Takes effect in the engine as soon as it is written, because the setter writes
            // directly to the engine variable.
            set
            {
                setDoubleToVarPointer(freezeModePointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves if the engine should use the default or custom SHOW_DEBUG_USER / SHOW_DEBUG_EXTERNAL functions.
        /// </summary>
        public static double debug_mode
        {
            get
            {
                return getDoubleFromVarPointer(debugModePointer);
            }
            set
            {
                setDoubleToVarPointer(debugModePointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the external debug library filename.
        /// </summary>
        public static double debug_external
        {
            get
            {
                return getDoubleFromVarPointer(debugExternalPointer);
            }
            set
            {
                setDoubleToVarPointer(debugExternalPointer, value);
            }
        }

        /// <summary>
        /// Retrieves the last engine error.
        /// </summary>
        public static double last_error
        {
            get
            {
                return getDoubleFromVarPointer(lastErrorPointer);
            }
            set
            {
                setDoubleToVarPointer(lastErrorPointer, value);
            }
        }

        /// <summary>
        /// Retrieves the application running mode.
        /// </summary>
        public static double run_mode
        {
            get
            {
                return getDoubleFromVarPointer(runModePointer);
            }
        }

        /// <summary>
        /// Sets or retrieves the application subpatch status.
        /// </summary>
        public static double patch
        {
            get
            {
                return getDoubleFromVarPointer(patchPointer);
            }
            set
            {
                setDoubleToVarPointer(patchPointer, value);
            }
        }

        /// <summary>
        /// Reports back from 0 (fail), 1 (success), 2 (warning).
        /// </summary>
        public static double result
        {
            // The engine writes this too, so a value set here may be overwritten by the next
            // engine call that reports a result.
            get
            {
                return getDoubleFromVarPointer(resultPointer);
            }
            set
            {
                setDoubleToVarPointer(resultPointer, value);
            }
        }

        /// <summary>
        /// Retrieves the max. number of simultaneous nexus contexts.
        /// </summary>
        public static double max_nexus
        {
            get
            {
                return getDoubleFromVarPointer(maxNexusPointer);
            }
        }

        /// <summary>
        /// Sets or retrieves the diag mode of the engine.
        /// </summary>
        public static double diag_mode
        {
            get
            {
                return getDoubleFromVarPointer(diagModePointer);
            }
            set
            {
                setDoubleToVarPointer(diagModePointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the record_mode of the engine.
        /// </summary>
        public static double record_mode
        {
            get
            {
                return getDoubleFromVarPointer(recordModePointer);
            }
            set
            {
                setDoubleToVarPointer(recordModePointer, value);
            }
        }
        #endregion

        #region time


        /// <summary>
        /// Retrieves the seconds between two frames.
        /// </summary>
        public static double time_step
        {
            // Read only here: there is no setter, so the frame time can only be observed, not
            // forced.
            get
            {
                return getDoubleFromVarPointer(timeStepPointer);
            }
        }

        /// <summary>
        /// Sets or retrieves the time scaler.
        /// </summary>
        public static double time_factor
        {
            get
            {
                return getDoubleFromVarPointer(timeFactorPointer);
            }
            set
            {
                setDoubleToVarPointer(timeFactorPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the time smooth.
        /// </summary>
        public static double time_smooth
        {
            get
            {
                return getDoubleFromVarPointer(timeSmoothPointer);
            }
            set
            {
                setDoubleToVarPointer(timeSmoothPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the time division of the engine.
        /// </summary>
        public static double time_frame
        {
            get
            {
                return getDoubleFromVarPointer(timeFramePointer);
            }
            set
            {
                setDoubleToVarPointer(timeFramePointer, value);
            }
        }

        /// <summary>
        /// Retrieves the milliseconds elapsed since startup.
        /// </summary>
        public static double total_ticks
        {
            get
            {
                // Stored as a double, so the count keeps its precision only while it fits the
                // double mantissa. That is far beyond any realistic run time in milliseconds.
                return getDoubleFromVarPointer(totalTicksPointer);
            }
        }

        /// <summary>
        /// Retrieves the seconds elapsed since startup.
        /// </summary>
        public static double total_secs
        {
            get
            {
                return getDoubleFromVarPointer(totalSecsPointer);
            }
        }

        /// <summary>
        /// Retrieves the number of frames since startup.
        /// </summary>
        public static double total_frames
        {
            get
            {
                return getDoubleFromVarPointer(totalFramesPointer);
            }
        }

        /// <summary>
        /// Sets or retrieves the maximum number of frames per second.
        /// </summary>
        public static double fps_max
        {
            get
            {
                return getDoubleFromVarPointer(fpsMaxPointer);
            }
            set
            {
                setDoubleToVarPointer(fpsMaxPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the minimum number of frames per second.
        /// </summary>
        public static double fps_min
        {
            get
            {
                return getDoubleFromVarPointer(fpsMinPointer);
            }
            set
            {
                setDoubleToVarPointer(fpsMinPointer, value);
            }
        }

        /// <summary>
        ///  Sets or retrieves the lock to fps_min.
        /// </summary>
        public static bool fps_lock
        {
            // Unlike the double properties, this one passes the stored pointer through
            // getIntPtrFromIntPtr first. It then tests the ON_AS_FLAG bit there, so the C# bool
            // reflects only that flag.
            get
            {
                return getFlag(getIntPtrFromIntPtr(fpsLockPointer), ON_AS_FLAG);
            }
            // Sets or clears only the ON_AS_FLAG bit at the resolved address. Its value is a C#
            // bool, not a number.
            set
            {
                setFlag(getIntPtrFromIntPtr(fpsLockPointer), ON_AS_FLAG, value);
            }
        }

        /// <summary>
        /// Retrieves the CPU time used for player control and actions.
        /// </summary>
        public static double time_actions
        {
            // The time_* readers below are all read-only views of engine timing counters. They
            // change every frame.
            get
            {
                return getDoubleFromVarPointer(timeActionsPointer);
            }
        }

        /// <summary>
        /// Retrieves the CPU time used for leveldependent tasks.
        /// </summary>
        public static double time_level
        {
            get
            {
                return getDoubleFromVarPointer(timeLevelPointer);
            }
        }

        /// <summary>
        /// Retrieves the CPU time used for entity calls.
        /// </summary>
        public static double time_entities
        {
            get
            {
                return getDoubleFromVarPointer(timeEntitiesPointer);
            }
        }

        /// <summary>
        /// Retrieves the CPU time used for effect calls.
        /// </summary>
        public static double time_effects
        {
            get
            {
                return getDoubleFromVarPointer(timeEffectsPointer);
            }
        }

        /// <summary>
        /// Retrieves the CPU time used for particle functions.
        /// </summary>
        public static double time_pfuncs
        {
            get
            {
                return getDoubleFromVarPointer(timePFuncsPointer);
            }
        }

        /// <summary>
        /// Retrieves the CPU time used for portal calls.
        /// </summary>
        public static double time_portals
        {
            get
            {
                return getDoubleFromVarPointer(timePortalsPointer);
            }
        }

        /// <summary>
        /// Retrieves the CPU time used for sky calls.
        /// </summary>
        public static double time_sky
        {
            get
            {
                return getDoubleFromVarPointer(timeSkyPointer);
            }
        }

        /// <summary>
        /// Retrieves the CPU time used for client calls.
        /// </summary>
        public static double time_client
        {
            get
            {
                return getDoubleFromVarPointer(timeClientPointer);
            }
        }

        /// <summary>
        /// Retrieves the CPU time used for server calls.
        /// </summary>
        public static double time_server
        {
            get
            {
                return getDoubleFromVarPointer(timeServerPointer);
            }
        }

        /// <summary>
        /// Retrieves the CPU time used for panel and draw2d calls.
        /// </summary>
        public static double time_panels
        {
            get
            {
                return getDoubleFromVarPointer(timePanelsPointer);
            }
        }

        /// <summary>
        /// Retrieves the CPU time used for engine internal calls (sum).
        /// </summary>
        public static double time_update
        {
            get
            {
                return getDoubleFromVarPointer(timeUpdatePointer);
            }
        }

        /// <summary>
        /// Retrieves the CPU time used for physics.
        /// </summary>
        public static double time_physics
        {
            get
            {
                return getDoubleFromVarPointer(timePhysicsPointer);
            }
        }

        /// <summary>
        /// Retrieves the CPU time used for waiting until the next frame (sync @ 60Hz…).
        /// </summary>
        public static double time_idle
        {
            get
            {
                return getDoubleFromVarPointer(timeIdlePointer);
            }
        }

        /// <summary>
        /// Retrieves the CPU time used to actually draw the world.
        /// </summary>
        public static double time_draw
        {
            get
            {
                return getDoubleFromVarPointer(timeDrawPointer);
            }
        }

        /// <summary>
        /// Retrieves current time seconds in realtime (0 - 59.99).
        /// </summary>
        public static double sys_seconds
        {
            // The sys_* values come from the engine's clock variables, not from System.DateTime.
            // Their ranges follow the engine's conventions as listed in each summary, e.g. month 0
            // - 11 rather than 1 - 12.
            get
            {
                return getDoubleFromVarPointer(sysSecondsPointer);
            }
        }

        /// <summary>
        /// Retrieves current time minutes in realtime (0 - 59).
        /// </summary>
        public static double sys_minutes
        {
            get
            {
                return getDoubleFromVarPointer(sysMinutesPointer);
            }
        }

        /// <summary>
        /// Retrieves current time hours in realtime (0 - 23).
        /// </summary>
        public static double sys_hours
        {
            get
            {
                return getDoubleFromVarPointer(sysHoursPointer);
            }
        }

        /// <summary>
        /// Retrieves current day in realtime (1 - 31).
        /// </summary>
        public static double sys_day
        {
            get
            {
                return getDoubleFromVarPointer(sysDayPointer);
            }
        }

        /// <summary>
        /// Retrieves current month in realtime (0 - 11, Jan = 0).
        /// </summary>
        public static double sys_month
        {
            get
            {
                // Add 1 before comparing with a .NET month: engine 0 is January, DateTime month 1.
                return getDoubleFromVarPointer(sysMonthPointer);
            }
        }

        /// <summary>
        /// Retrieves current year in realtime (2000 = 100).
        /// </summary>
        public static double sys_year
        {
            get
            {
                // Offset year, per the summary: engine 100 means 2000, so the calendar year is
                // value + 1900, e.g. 123 gives 2023.
                return getDoubleFromVarPointer(sysYearPointer);
            }
        }

        /// <summary>
        /// Retrieves current day of week in realtime (1 - 7).
        /// </summary>
        public static double sys_dow
        {
            get
            {
                return getDoubleFromVarPointer(sysDowPointer);
            }
        }

        /// <summary>
        /// Retrieves current day of year in realtime (1 - 365).
        /// </summary>
        public static double sys_doy
        {
            get
            {
                return getDoubleFromVarPointer(sysDoyPointer);
            }
        }

        /// <summary>
        /// Retrieves the amount of installed physical memory.
        /// </summary>
        public static double sys_memory
        {
            get
            {
                return getDoubleFromVarPointer(sysMemoryPointer);
            }
        }

        /// <summary>
        /// Retrieves the windows version level.
        /// </summary>
        public static double sys_winversion
        {
            get
            {
                return getDoubleFromVarPointer(sysWinVersionPointer);
            }
        }
        #endregion

        #region input


        /// <summary>
        /// Enables/disables the joystick handler.
        /// </summary>
        public static bool enable_joystick
        {
            get
            {
                // Boolean view of a flag bit, read through the same two-step pointer path as
                // fps_lock.
                return getFlag(getIntPtrFromIntPtr(enableJoystickPointer), ON_AS_FLAG);
            }
            set
            {
                setFlag(getIntPtrFromIntPtr(enableJoystickPointer), ON_AS_FLAG, value);
            }
        }

        /// <summary>
        /// Retrieves the number of supported analog and digital joysticks.
        /// </summary>
        public static double num_joysticks
        {
            get
            {
                return getDoubleFromVarPointer(numJoysticksPointer);
            }
        }

        /// <summary>
        /// Retrieves the pan, tilt, and roll of a force feedback joystick stick.
        /// </summary>
        public static Vector joy_force
        {
            get
            {
                // Vector properties resolve the stored pointer with getIntPtrFromIntPtr and build
                // a Vector from that address on every get. There is no setter, so changes must go
                // through the returned Vector, if it allows that.
                return Vector.createFromPointer(getIntPtrFromIntPtr(joyForcePointer));
            }
        }

        /// <summary>
        /// Retrieves the x, y, and z-axes values of the first analog stick.
        /// </summary>
        public static Vector joy_raw
        {
            get
            {
                return Vector.createFromPointer(getIntPtrFromIntPtr(joyRawPointer));
            }
        }

        /// <summary>
        /// Retrieves the pan, tilt, roll angles of the first analog stick.
        /// </summary>
        public static Vector joy_rot
        {
            get
            {
                return Vector.createFromPointer(getIntPtrFromIntPtr(joyRotPointer));
            }
        }

        /// <summary>
        /// Retrieves the directional pad values of the first analog stick.
        /// </summary>
        public static double joy_hat
        {
            get
            {
                return getDoubleFromVarPointer(joyHatPointer);
            }
        }

        /// <summary>
        /// Retrieves the x, y, and z-axes values of the second and third analog stick.
        /// </summary>
        public static Vector joy2_raw
        {
            get
            {
                return Vector.createFromPointer(getIntPtrFromIntPtr(joy2RawPointer));
            }
        }

        /// <summary>
        /// Retrieves the pan, tilt, roll angles of the second and third analog stick.
        /// </summary>
        public static Vector joy2_rot
        {
            get
            {
                return Vector.createFromPointer(getIntPtrFromIntPtr(joy2RotPointer));
            }
        }

        /// <summary>
        /// Retrieves the directional pad values of the second and third analog stick.
        /// </summary>
        public static double joy2_hat
        {
            get
            {
                return getDoubleFromVarPointer(joy2HatPointer);
            }
        }

        /// <summary>
        /// Retrieves the button state of the first analog stick.
        /// </summary>
        public static double joy_buttons
        {
            get
            {
                return getDoubleFromVarPointer(joyButtonsPointer);
            }
        }

        /// <summary>
        /// Retrieves the button state of the second and third analog stick.
        /// </summary>
        public static double joy2_buttons
        {
            get
            {
                return getDoubleFromVarPointer(joy2ButtonsPointer);
            }
        }

        /// <summary>
        /// Enables/disables the mouse handler.
        /// </summary>
        public static double enable_mouse
        {
            get
            {
                // Exposed as a raw double rather than a flag bool like enable_joystick and
                // enable_key, so callers see the engine's numeric value directly.
                return getDoubleFromVarPointer(enableMousePointer);
            }
            set
            {
                setDoubleToVarPointer(enableMousePointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the mouse mode.
        /// </summary>
        public static double mouse_mode
        {
            get
            {
                return getDoubleFromVarPointer(mouseModePointer);
            }
            set
            {
                setDoubleToVarPointer(mouseModePointer, value);
            }
        }

        /// <summary>
        /// Retrieves the pan, tilt, and roll torque for a force feedback mouse.
        /// </summary>
        public static Vector mouse_force
        {
            get
            {
                return Vector.createFromPointer(getIntPtrFromIntPtr(mouseForcePointer));
            }
        }

        /// <summary>
        /// Retrieves the horizontal and vertical coordinates of the mouse cursor.
        /// </summary>
        public static Vector mouse_pos
        {
            get
            {
                return Vector.createFromPointer(getIntPtrFromIntPtr(mousePosPointer));
            }
        }

        /// <summary>
        /// Retrieves the horizontal, vertical, and range coordinates of the last mouse left hit.
        /// </summary>
        public static Vector mouse_spot
        {
            get
            {
                return Vector.createFromPointer(getIntPtrFromIntPtr(mouseSpotPointer));
            }
        }

        /// <summary>
        /// Sets or retrieves the bitmap of the mouse cursor.
        /// </summary>
        public static double mouse_pointer
        {
            get
            {
                return getDoubleFromVarPointer(mousePointerPointer);
            }
            set
            {
                setDoubleToVarPointer(mousePointerPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the 3D area of view where mouse clicks are effective in mouse_mode 3.
        /// </summary>
        public static double mouse_range
        {
            get
            {
                return getDoubleFromVarPointer(mouseRangePointer);
            }
            set
            {
                setDoubleToVarPointer(mouseRangePointer, value);
            }
        }

        /// <summary>
        /// Retrieves the total time in seconds since the mouse was last moved.
        /// </summary>
        public static double mouse_time
        {
            get
            {
                return getDoubleFromVarPointer(mouseTimePointer);
            }
            // Writable even though the summary only mentions retrieving; the setter writes the
            // engine variable directly.
            set
            {
                setDoubleToVarPointer(mouseTimePointer, value);
            }
        }

        /// <summary>
        /// Retrieves whether the mouse is moving, or not.
        /// </summary>
        public static bool mouse_moving
        {
            // Read-only flag; there is no setter, so movement state comes only from the engine.
            get
            {
                return getFlag(getIntPtrFromIntPtr(mouseMovingPointer), ON_AS_FLAG);
            }
        }

        /// <summary>
        /// Sets or retrieves the mouse acceleration on the screen.
        /// </summary>
        public static double mouse_calm
        {
            get
            {
                return getDoubleFromVarPointer(mouseCalmPointer);
            }
            set
            {
                setDoubleToVarPointer(mouseCalmPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the synchronisation of mouse and camera parameter.
        /// </summary>
        public static bool mouse_sync
        {
            get
            {
                return getFlag(getIntPtrFromIntPtr(mouseSyncPointer), ON_AS_FLAG);
            }
            set
            {
                setFlag(getIntPtrFromIntPtr(mouseSyncPointer), ON_AS_FLAG, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the validity of mouse input data.
        /// </summary>
        public static double mouse_valid
        {
            get
            {
                return getDoubleFromVarPointer(mouseValidPointer);
            }
            set
            {
                setDoubleToVarPointer(mouseValidPointer, value);
            }
        }

        /// <summary>
        /// Retrieves the horizontal and vertical coordinates of the mouse movement.
        /// </summary>
        public static Vector mickey
        {
            get
            {
                return Vector.createFromPointer(getIntPtrFromIntPtr(mickeyPointer));
            }
        }

        /// <summary>
        /// Retrieves the bitmap pixel coordinates of the mouse cursor.
        /// </summary>
        public static Vector mouse_cursor
        {
            get
            {
                return Vector.createFromPointer(getIntPtrFromIntPtr(mouseCursorPointer));
            }
        }

        /// <summary>
        /// Retrieves the 3D coordinates of the mouse cursor position.
        /// </summary>
        public static Vector mouse_pos3d
        {
            get
            {
                return Vector.createFromPointer(getIntPtrFromIntPtr(mousePos3DPointer));
            }
        }

        /// <summary>
        /// Retrieves the 3D coordinates of the direction, in which the mouse cursor is pointing.
        /// </summary>
        public static Vector mouse_dir3d
        {
            get
            {
                return Vector.createFromPointer(getIntPtrFromIntPtr(mouseDir3DPointer));
            }
        }

        /// <summary>
        /// Retrieves whether the keybord is initialized, or not.
        /// </summary>
        public static bool enable_key
        {
            get
            {
                return getFlag(getIntPtrFromIntPtr(enableKeyPointer), ON_AS_FLAG);
            }
            // Writing this flag toggles the engine's keyboard handling bit. The summary describes
            // only reading it.
            set
            {
                setFlag(getIntPtrFromIntPtr(enableKeyPointer), ON_AS_FLAG, value);
            }
        }

        /// <summary>
        /// Retrieves the cursor and numeric keys of the keyboard.
        /// </summary>
        public static Vector key_force
        {
            get
            {
                return Vector.createFromPointer(getIntPtrFromIntPtr(keyForcePointer));
            }
        }

        /// <summary>
        /// Sets or retrieves the sensitivity in seconds of the 'shift' key (200ms by default).
        /// </summary>
        public static double shift_sense
        {
            get
            {
                return getDoubleFromVarPointer(shiftSensePointer);
            }
            // Units follow the summary (seconds). The value is written unchanged.
            set
            {
                setDoubleToVarPointer(shiftSensePointer, value);
            }
        }

        /// <summary>
        /// Retrieves whether the SHIFT key is pressed, or not.
        /// </summary>
        public static bool key_shift
        {
            get
            {
                return getFlag(getIntPtrFromIntPtr(keyShiftPointer), ON_AS_FLAG);
            }
        }

        /// <summary>
        /// Retrieves whether any key on the keyboard is pressed, or not.
        /// </summary>
        public static bool key_any
        {
            get
            {
                return getFlag(getIntPtrFromIntPtr(keyAnyPointer), ON_AS_FLAG);
            }
        }

        /// <summary>
        /// Retrieves the key last pressed.
        /// </summary>
        public static double key_lastpressed
        {
            get
            {
                return getDoubleFromVarPointer(keyLastPressedPointer);
            }
        }
        #endregion

        #region display


        /// <summary>
        /// Sets or retrieves the text outline color of a bitmap font.
        /// </summary>
        public static double text_outline
        {
            get
            {
                return getDoubleFromVarPointer(textOutlinePointer);
            }
            set
            {
                setDoubleToVarPointer(textOutlinePointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the max. clip distance of prepared decals.
        /// </summary>
        public static double decal_clip
        {
            get
            {
                return getDoubleFromVarPointer(decalClipPointer);
            }
            set
            {
                setDoubleToVarPointer(decalClipPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the aspect ratio of a video display device.
        /// </summary>
        public static double video_aspect
        {
            get
            {
                return getDoubleFromVarPointer(videoAspectPointer);
            }
            set
            {
                setDoubleToVarPointer(videoAspectPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the video mode in the form of screenwidth, screenheight, screendepth, aspect ratio - e.g. VIDEO_MODE = 1024,768,32,1.3333.
        /// </summary>
        public static double video_mode
        {
            get
            {
                return getDoubleFromVarPointer(videoModePointer);
            }
            // A single double is exchanged here; this accessor does not split or join the
            // multi-part form shown in the summary.
            set
            {
                setDoubleToVarPointer(videoModePointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the number of the video display adapter - e.g. 1.
        /// </summary>
        public static double video_screen
        {
            get
            {
                return getDoubleFromVarPointer(videoScreenPointer);
            }
            set
            {
                setDoubleToVarPointer(videoScreenPointer, value);
            }
        }

        /// <summary>
        /// Retrieves the video screen size in X and Y dimensions.
        /// </summary>
        public static Vector screen_size
        {
            get
            {
                return Vector.createFromPointer(getIntPtrFromIntPtr(screenSizePointer));
            }
        }

        /// <summary>
        /// Retrieves the video screen background color (red, green and blue values).
        /// </summary>
        public static Color screen_color
        {
            get
            {
                // Colors are built from the resolved address the same way Vectors are, and are
                // read-only here.
                return Color.createFromPointer(getIntPtrFromIntPtr(screenColorPointer));
            }
        }

        /// <summary>
        /// Retrieves whether the window focus is on, or not.
        /// </summary>
        public static double window_focus
        {
            get
            {
                // Numeric rather than bool, so test for a non-zero value instead of comparing to
                // 1.
                return getDoubleFromVarPointer(windowFocusPointer);
            }
        }

        /// <summary>
        /// Sets or retrieves the current gamma adjustment of a video display device.
        /// </summary>
        public static double video_gamma
        {
            get
            {
                return getDoubleFromVarPointer(videoGammaPointer);
            }
            set
            {
                setDoubleToVarPointer(videoGammaPointer, value);
            }
        }

        /// <summary>
        /// Retrieves the window position and size.
        /// </summary>
        public static Vector window_pos
        {
            get
            {
                // Read-only; the window cannot be moved or resized through this property.
                return Vector.createFromPointer(getIntPtrFromIntPtr(windowPosPointer));
            }
        }

        /// <summary>
        /// Sets or retrieves the antialiasing value.
        /// </summary>
        public static double d3d_antialias
        {
            get
            {
                return getDoubleFromVarPointer(d3dAntiAliasPointer);
            }
            set
            {
                setDoubleToVarPointer(d3dAntiAliasPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the value of mipmapping levels in dependence of texture size.
        /// </summary>
        public static double mip_levels
        {
            get
            {
                return getDoubleFromVarPointer(mipLevelsPointer);
            }
            set
            {
                setDoubleToVarPointer(mipLevelsPointer, value);
            }
        }

        /// <summary>
        /// Retrieves the direct3D global ambient color of the whole world.
        /// </summary>
        public static Color ambient_color
        {
            get
            {
                return Color.createFromPointer(getIntPtrFromIntPtr(ambientColorPointer));
            }
        }

        /// <summary>
        /// Retrieves the render capabilities of the current direct3D device.
        /// </summary>
        public static double d3d_caps
        {
            get
            {
                return getDoubleFromVarPointer(d3dCapsPointer);
            }
        }

        /// <summary>
        /// Sets or retrieves the settings of the direct3D renderer.
        /// </summary>
        public static double d3d_flags
        {
            get
            {
                return getDoubleFromVarPointer(d3dFlagsPointer);
            }
            set
            {
                setDoubleToVarPointer(d3dFlagsPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the maximum resolution of lightmaps on entities in 16x16 pixels.
        /// </summary>
        public static double d3d_lightres
        {
            get
            {
                return getDoubleFromVarPointer(d3dLightresPointer);
            }
            set
            {
                setDoubleToVarPointer(d3dLightresPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves quality of level lightmaps (0 = poor, 4 = best).
        /// </summary>
        public static double d3d_lines
        {
            get
            {
                // Despite the name, the summary ties this to lightmap quality 0 - 4. No clamping
                // happens here.
                return getDoubleFromVarPointer(d3dLinesPointer);
            }
            set
            {
                setDoubleToVarPointer(d3dLinesPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the sampler state of the backbuffer (used when angle dependent graphics cards are installed).
        /// </summary>
        public static double d3d_anisotropy
        {
            get
            {
                return getDoubleFromVarPointer(d3dAnisotropyPointer);
            }
            set
            {
                setDoubleToVarPointer(d3dAnisotropyPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the stats of the instances.
        /// </summary>
        public static double d3d_instancing
        {
            get
            {
                return getDoubleFromVarPointer(d3dInstancingPointer);
            }
            set
            {
                setDoubleToVarPointer(d3dInstancingPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the stats of the surfaces.
        /// </summary>
        public static double d3d_lockable
        {
            get
            {
                return getDoubleFromVarPointer(d3dLockablePointer);
            }
            set
            {
                setDoubleToVarPointer(d3dLockablePointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the level of detail of the fx shaders.
        /// </summary>
        public static double effect_lod
        {
            get
            {
                return getDoubleFromVarPointer(effectLodPointer);
            }
            set
            {
                setDoubleToVarPointer(effectLodPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the detection system for alphachannels in textures.
        /// </summary>
        public static double d3d_autotransparency
        {
            get
            {
                return getDoubleFromVarPointer(d3dAutoTransparencyPointer);
            }
            set
            {
                setDoubleToVarPointer(d3dAutoTransparencyPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the normal mapping of materials and models.
        /// </summary>
        public static double d3d_automaterial
        {
            get
            {
                return getDoubleFromVarPointer(d3dAutoMaterialPointer);
            }
            set
            {
                setDoubleToVarPointer(d3dAutoMaterialPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the visibility of the different shader options.
        /// </summary>
        public static double d3d_shaderversion
        {
            get
            {
                return getDoubleFromVarPointer(d3dShaderVersionPointer);
            }
            set
            {
                setDoubleToVarPointer(d3dShaderVersionPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the amount of offset used for shadow mapping.
        /// </summary>
        public static double shadow_offset
        {
            get
            {
                return getDoubleFromVarPointer(shadowOffsetPointer);
            }
            set
            {
                setDoubleToVarPointer(shadowOffsetPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the shadow depth threshold of shadow mapping.
        /// </summary>
        public static double shadow_threshold
        {
            get
            {
                return getDoubleFromVarPointer(shadowThresholdPointer);
            }
            set
            {
                setDoubleToVarPointer(shadowThresholdPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the range of the effect of shadow mapping.
        /// </summary>
        public static double shadow_range
        {
            get
            {
                return getDoubleFromVarPointer(shadowRangePointer);
            }
            set
            {
                setDoubleToVarPointer(shadowRangePointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the shadow length for stencils.
        /// </summary>
        public static double shadow_stencil
        {
            get
            {
                return getDoubleFromVarPointer(shadowStencilPointer);
            }
            set
            {
                setDoubleToVarPointer(shadowStencilPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the depth of the shadows (less is lighter).
        /// </summary>
        public static double d3d_shadowdepth
        {
            get
            {
                return getDoubleFromVarPointer(d3dShadowDepthPointer);
            }
            set
            {
                setDoubleToVarPointer(d3dShadowDepthPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the alpha blending factor of alphachannels in textures.
        /// </summary>
        public static double d3d_alphadepth
        {
            get
            {
                return getDoubleFromVarPointer(d3dAlphaDepthPointer);
            }
            set
            {
                setDoubleToVarPointer(d3dAlphaDepthPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the strength of Shadow LOD for stencil shadows.
        /// </summary>
        public static double shadow_lod
        {
            get
            {
                return getDoubleFromVarPointer(shadowLodPointer);
            }
            set
            {
                setDoubleToVarPointer(shadowLodPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the max. number of texture maps per channel.
        /// </summary>
        public static double d3d_texsmaps
        {
            get
            {
                return getDoubleFromVarPointer(d3dTexSmapsPointer);
            }
            set
            {
                setDoubleToVarPointer(d3dTexSmapsPointer, value);
            }
        }

        /// <summary>
        /// Retrieves whether bumpmaps are used (set by the engine).
        /// </summary>
        public static double d3d_texbmaps
        {
            get
            {
                return getDoubleFromVarPointer(d3dTexBmapsPointer);
            }
            // The engine also sets this value, per the summary, so a value written here can be
            // replaced by the engine.
            set
            {
                setDoubleToVarPointer(d3dTexBmapsPointer, value);
            }
        }

        /// <summary>
        /// Retrieves whether skins are used for material textures (set by the engine).
        /// </summary>
        public static double d3d_texskins
        {
            get
            {
                return getDoubleFromVarPointer(d3dTexSkinsPointer);
            }
            set
            {
                setDoubleToVarPointer(d3dTexSkinsPointer, value);
            }
        }

        /// <summary>
        /// Retrieves whether split surface textures are used for heightmaps and levels (set by the engine).
        /// </summary>
        public static double d3d_texsurfs
        {
            get
            {
                return getDoubleFromVarPointer(d3dTexSurfsPointer);
            }
            set
            {
                setDoubleToVarPointer(d3dTexSurfsPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the alpha blending level for subpixel testing.
        /// </summary>
        public static double d3d_alpharef
        {
            get
            {
                return getDoubleFromVarPointer(d3dAlphaRefPointer);
            }
            set
            {
                setDoubleToVarPointer(d3dAlphaRefPointer, value);
            }
        }

        /// <summary>
        /// Retrieves the free .tex size.
        /// </summary>
        public static double d3d_texfree
        {
            get
            {
                return getDoubleFromVarPointer(d3dTexFreePointer);
            }
        }

        /// <summary>
        /// Sets or retrieves the base texture tile depth (&lt;1024) of .tga textures.
        /// </summary>
        public static double d3d_texdepth
        {
            get
            {
                return getDoubleFromVarPointer(d3dTexDepthPointer);
            }
            // The value is not checked against the below-1024 limit in the summary before it is
            // written.
            set
            {
                setDoubleToVarPointer(d3dTexDepthPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the direct3D texture memory in kBytes.
        /// </summary>
        public static double d3d_texlimit
        {
            get
            {
                return getDoubleFromVarPointer(d3dTexLimitPointer);
            }
            set
            {
                setDoubleToVarPointer(d3dTexLimitPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the sorting of sprites in direct3D mode.
        /// </summary>
        public static double d3d_entsort
        {
            get
            {
                return getDoubleFromVarPointer(d3dEntSortPointer);
            }
            set
            {
                setDoubleToVarPointer(d3dEntSortPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the maximum range for near sprites.
        /// </summary>
        public static double d3d_near_sprites
        {
            get
            {
                return getDoubleFromVarPointer(d3dNearSpritesPointer);
            }
            set
            {
                setDoubleToVarPointer(d3dNearSpritesPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves whether mipmapping is used (and the amount of it).
        /// </summary>
        public static double d3d_mipmapping
        {
            get
            {
                return getDoubleFromVarPointer(d3dMipMappingPointer);
            }
            set
            {
                setDoubleToVarPointer(d3dMipMappingPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the maximum range for near models.
        /// </summary>
        public static double d3d_near_models
        {
            get
            {
                return getDoubleFromVarPointer(d3dNearModelsPointer);
            }
            set
            {
                setDoubleToVarPointer(d3dNearModelsPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves whether triple-buffering is used.
        /// </summary>
        public static double d3d_triplebuffer
        {
            get
            {
                return getDoubleFromVarPointer(d3dTripleBufferPointer);
            }
            set
            {
                setDoubleToVarPointer(d3dTripleBufferPointer, value);
            }
        }

        /// <summary>
        /// Retrieves the LOD factor for model mipmaps in x-steps depending on the model scale.
        /// </summary>
        public static Vector d3d_lodfactor
        {
            get
            {
                return Vector.createFromPointer(getIntPtrFromIntPtr(d3dLodFactorPointer));
            }
        }

        /// <summary>
        /// Retrieves the distance parameters of point light sources.
        /// </summary>
        public static Vector d3d_pointlightfalloff
        {
            get
            {
                return Vector.createFromPointer(getIntPtrFromIntPtr(d3dPointLightFallOffPointer));
            }
        }

        /// <summary>
        /// Retrieves the cone parameter of spot libht sources.
        /// </summary>
        public static Vector d3d_spotlightfalloff
        {
            get
            {
                return Vector.createFromPointer(getIntPtrFromIntPtr(d3dSpotLightFallOffPointer));
            }
        }

        /// <summary>
        /// Read-only Vector built from the resolved spot light cone address, like the other falloff
        /// vectors.
        /// </summary>
        public static Vector d3d_spotlightcone
        {
            get
            {
                return Vector.createFromPointer(getIntPtrFromIntPtr(d3dSpotLightConePointer));
            }
        }

        /// <summary>
        /// Sets or retrieves the sync factor of trees (only visible trees are synced, others are set to idle).
        /// </summary>
        public static double tree_range
        {
            get
            {
                return getDoubleFromVarPointer(treeRangePointer);
            }
            // Writes go straight to the engine, as with the other range and clip settings below.
            // Units and limits are the engine's.
            set
            {
                setDoubleToVarPointer(treeRangePointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the clipping factor of scrubs and grass.
        /// </summary>
        public static double clip_factor
        {
            get
            {
                return getDoubleFromVarPointer(clipFactorPointer);
            }
            set
            {
                setDoubleToVarPointer(clipFactorPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the hide sprites distance of particle actions.
        /// </summary>
        public static double clip_particles
        {
            get
            {
                return getDoubleFromVarPointer(clipParticlesPointer);
            }
            set
            {
                setDoubleToVarPointer(clipParticlesPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the sprite clipping range for decal skins.
        /// </summary>
        public static double d3d_near_decals
        {
            get
            {
                return getDoubleFromVarPointer(d3dNearDecalsPointer);
            }
            set
            {
                setDoubleToVarPointer(d3dNearDecalsPointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the clipping range of sky tiles.
        /// </summary>
        public static double floor_range
        {
            get
            {
                return getDoubleFromVarPointer(floorRangePointer);
            }
            set
            {
                setDoubleToVarPointer(floorRangePointer, value);
            }
        }

        /// <summary>
        /// Sets or retrieves the particle mode.
        /// </summary>
        public static double particle_mode
        {
            get
            {
                return getDoubleFromVarPointer(particleModePointer);
            }
            set
            {
                setDoubleToVarPointer(particleModePointer, value);
            }
        }
        #endregion

        #endregion
    }
}
