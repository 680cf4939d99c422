/*
 * Exposes the engine's current-object slots and a run of event slots as static properties of the
 * partial EngVar class. Each object getter follows a stored pointer field twice, once to reach the
 * slot and once to read the object address held in it, then wraps that address with the type's
 * createFromPointer, which yields null for a zero address. The writable ones resolve the slot once
 * and store the new object's address there through Conversion.setIntPtrFromEngineObject, so a get
 * afterwards reads back what the set wrote. These reads go through pointer fields such as
 * mePointer, so they rely on EngFun.engine_open having handed the engine variable block to
 * EngVar.initializeEngVar first. Every event property returns one handler field and passes any
 * assigned value to that same field's checkWhetherObjectEqualsForSetProperty.
 */
using AcknexWrapper.Native;
using static AcknexWrapper.Scheduler;

namespace AcknexWrapper
{
    /// <summary>
    /// The engine's object slots and the event slots not covered in EngVar.InputAndEvents.cs. An object slot
    /// holds the address of the engine's object pointer, so a read follows it twice and a write
    /// stores the new object's address where the engine reads it.
    /// </summary>
    public static partial class EngVar
    {
        /// <summary>
        /// Read and write use the same slot: getIntPtrFromIntPtr(mePointer) is the slot's address,
        /// and the getter reads it once more to reach the entity.
        /// </summary>
        public static ENTITY my
        {
            // With an empty slot the second read gives IntPtr.Zero, and createFromPointer then
            // returns null rather than a wrapper around address zero. Each read calls
            // createFromPointer anew on whatever address the slot holds at that moment.
            get { return ENTITY.createFromPointer(Conversion.getIntPtrFromIntPtr(Conversion.getIntPtrFromIntPtr(mePointer))); }
            // Only one dereference here, because the new address goes into the slot itself and not
            // into the entity the slot currently points at.
            set { Conversion.setIntPtrFromEngineObject(Conversion.getIntPtrFromIntPtr(mePointer), value); }
        }

        /// <summary>
        /// Same two-step read and one-step write as my, through youPointer.
        /// </summary>
        public static ENTITY you
        {
            // A zero address in the slot comes back as null.
            get { return ENTITY.createFromPointer(Conversion.getIntPtrFromIntPtr(Conversion.getIntPtrFromIntPtr(youPointer))); }
            // Stores value's address into the slot that the getter above reads.
            set { Conversion.setIntPtrFromEngineObject(Conversion.getIntPtrFromIntPtr(youPointer), value); }
        }

        /// <summary>
        /// Read-only: there is no setter, so the slot can only change from the engine's side.
        /// </summary>
        public static ENTITY level_ent
        {
            // Two reads, slot address then entity address; null when the slot holds zero.
            get { return ENTITY.createFromPointer(Conversion.getIntPtrFromIntPtr(Conversion.getIntPtrFromIntPtr(levelEntPointer))); }
        }

        /// <summary>
        /// Read-only, like level_ent; the value reflects the slot at the time of each read.
        /// </summary>
        public static ENTITY mouse_ent
        {
            // Follows mouseEntPointer twice; zero in the slot gives null.
            get { return ENTITY.createFromPointer(Conversion.getIntPtrFromIntPtr(Conversion.getIntPtrFromIntPtr(mouseEntPointer))); }
        }

        /// <summary>
        /// Wrapped as a VIEW rather than an ENTITY; read-only, so this property cannot swap in
        /// another view.
        /// </summary>
        public static VIEW camera
        {
            // VIEW.createFromPointer returns null for a zero address, as the entity factories do.
            get { return VIEW.createFromPointer(Conversion.getIntPtrFromIntPtr(Conversion.getIntPtrFromIntPtr(cameraPointer))); }
        }

        /// <summary>
        /// Read-only; wrapped as a CONTACT through the same double read.
        /// </summary>
        public static CONTACT hit
        {
            // Each read reports whatever contact the slot holds at that moment, or null when it
            // holds zero.
            get { return CONTACT.createFromPointer(Conversion.getIntPtrFromIntPtr(Conversion.getIntPtrFromIntPtr(hitPointer))); }
        }

        /// <summary>
        /// Read and write, like my and you, but the slot holds a BMAP address.
        /// </summary>
        public static BMAP mouse_map
        {
            // Two reads through mouseMapPointer, wrapped by BMAP.createFromPointer.
            get { return BMAP.createFromPointer(Conversion.getIntPtrFromIntPtr(Conversion.getIntPtrFromIntPtr(mouseMapPointer))); }
            // The address of the given BMAP goes into the slot, which is what the getter above
            // reads back.
            set { Conversion.setIntPtrFromEngineObject(Conversion.getIntPtrFromIntPtr(mouseMapPointer), value); }
        }

        /// <summary>
        /// Events: as in EngVar.InputAndEvents.cs, the handler objects stay fixed; subscribers change through
        /// += and -=.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_grave { get { return onGraveEventHandler; } set { onGraveEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        /// <summary>
        /// A setter is needed even though the handler object never changes: in C#, on_caps += f on
        /// a property reads the handler with get, combines it with f, and passes the result back
        /// through set. The setter hands that result to checkWhetherObjectEqualsForSetProperty on
        /// the same handler field, so the getter keeps returning that one field.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_caps { get { return onCapsEventHandler; } set { onCapsEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_scrlk { get { return onScrlkEventHandler; } set { onScrlkEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_plus { get { return onPlusEventHandler; } set { onPlusEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_sz { get { return onSzEventHandler; } set { onSzEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_ae { get { return onAeEventHandler; } set { onAeEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_ue { get { return onUeEventHandler; } set { onUeEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_oe { get { return onOeEventHandler; } set { onOeEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        /// <summary>
        /// The digit-key slots follow the same pattern, one handler field per key, all taking
        /// EventVoid subscribers.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_1 { get { return on1EventHandler; } set { on1EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_2 { get { return on2EventHandler; } set { on2EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_3 { get { return on3EventHandler; } set { on3EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_4 { get { return on4EventHandler; } set { on4EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_5 { get { return on5EventHandler; } set { on5EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_6 { get { return on6EventHandler; } set { on6EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_7 { get { return on7EventHandler; } set { on7EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_8 { get { return on8EventHandler; } set { on8EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_9 { get { return on9EventHandler; } set { on9EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_0 { get { return on0EventHandler; } set { on0EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        /// <summary>
        /// on_pause is the last EventVoid slot in this run; the next properties take EventVar
        /// subscribers.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_pause { get { return onPauseEventHandler; } set { onPauseEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        /// <summary>
        /// Unlike the key slots above, this handler is typed NativeEventHandler&lt;EventVar&gt;, so
        /// subscribers must have the EventVar signature; an EventVoid method will not combine with
        /// it.
        /// </summary>
        public static NativeEventHandler<EventVar> on_mouse_left { get { return onMouseLeftEventHandler; } set { onMouseLeftEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_mouse_middle { get { return onMouseMiddleEventHandler; } set { onMouseMiddleEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_mouse_right { get { return onMouseRightEventHandler; } set { onMouseRightEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        /// <summary>
        /// Twelve EventVar slots, on_joy1 to on_joy12, each with its own handler field.
        /// </summary>
        public static NativeEventHandler<EventVar> on_joy1 { get { return onJoy1EventHandler; } set { onJoy1EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_joy2 { get { return onJoy2EventHandler; } set { onJoy2EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_joy3 { get { return onJoy3EventHandler; } set { onJoy3EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_joy4 { get { return onJoy4EventHandler; } set { onJoy4EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_joy5 { get { return onJoy5EventHandler; } set { onJoy5EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_joy6 { get { return onJoy6EventHandler; } set { onJoy6EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_joy7 { get { return onJoy7EventHandler; } set { onJoy7EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_joy8 { get { return onJoy8EventHandler; } set { onJoy8EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_joy9 { get { return onJoy9EventHandler; } set { onJoy9EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_joy10 { get { return onJoy10EventHandler; } set { onJoy10EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_joy11 { get { return onJoy11EventHandler; } set { onJoy11EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_joy12 { get { return onJoy12EventHandler; } set { onJoy12EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        /// <summary>
        /// A second set of twelve EventVar slots, on_joy2_1 to on_joy2_12, separate from on_joy1 to
        /// on_joy12 and with their own handler fields.
        /// </summary>
        public static NativeEventHandler<EventVar> on_joy2_1 { get { return onJoy2_1EventHandler; } set { onJoy2_1EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_joy2_2 { get { return onJoy2_2EventHandler; } set { onJoy2_2EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_joy2_3 { get { return onJoy2_3EventHandler; } set { onJoy2_3EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_joy2_4 { get { return onJoy2_4EventHandler; } set { onJoy2_4EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_joy2_5 { get { return onJoy2_5EventHandler; } set { onJoy2_5EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_joy2_6 { get { return onJoy2_6EventHandler; } set { onJoy2_6EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_joy2_7 { get { return onJoy2_7EventHandler; } set { onJoy2_7EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_joy2_8 { get { return onJoy2_8EventHandler; } set { onJoy2_8EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_joy2_9 { get { return onJoy2_9EventHandler; } set { onJoy2_9EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_joy2_10 { get { return onJoy2_10EventHandler; } set { onJoy2_10EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_joy2_11 { get { return onJoy2_11EventHandler; } set { onJoy2_11EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVar> on_joy2_12 { get { return onJoy2_12EventHandler; } set { onJoy2_12EventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        /// <summary>
        /// on_anykey also takes EventVar subscribers, not EventVoid like the key slots above.
        /// </summary>
        public static NativeEventHandler<EventVar> on_anykey { get { return onAnyKeyEventHandler; } set { onAnyKeyEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        /// <summary>
        /// on_click and on_mouse_stop go back to EventVoid.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_click { get { return onClickEventHandler; } set { onClickEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_mouse_stop { get { return onMouseStopEventHandler; } set { onMouseStopEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_close { get { return onCloseEventHandler; } set { onCloseEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_load { get { return onLoadEventHandler; } set { onLoadEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        /// <summary>
        /// on_level takes EventVar, while on_load above and on_level_load below take EventVoid.
        /// </summary>
        public static NativeEventHandler<EventVar> on_level { get { return onLevelEventHandler; } set { onLevelEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        /// <summary>
        /// on_server uses its own delegate type EventOnServer, and on_client below uses
        /// EventIntPtr, so neither accepts EventVoid or EventVar subscribers.
        /// </summary>
        public static NativeEventHandler<EventOnServer> on_server { get { return onServerEventHandler; } set { onServerEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        /// <summary>
        /// Typed by EventIntPtr, as is on_ent_remove at the end of this file.
        /// </summary>
        public static NativeEventHandler<EventIntPtr> on_client { get { return onClientEventHandler; } set { onClientEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        /// <summary>
        /// on_d3d_lost and on_d3d_reset take EventVoid subscribers, each through its own handler
        /// field.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_d3d_lost { get { return onD3dLostEventHandler; } set { onD3dLostEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_d3d_reset { get { return onD3dResetEventHandler; } set { onD3dResetEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        /// <summary>
        /// The render_ slots lack the on_ prefix but follow the same get-and-check pattern, all
        /// with EventVoid subscribers.
        /// </summary>
        public static NativeEventHandler<EventVoid> render_sky { get { return renderSkyEventHandler; } set { renderSkyEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> render_layer { get { return renderLayerEventHandler; } set { renderLayerEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> render_world { get { return renderWorldEventHandler; } set { renderWorldEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> render_entities { get { return renderEntitiesEventHandler; } set { renderEntitiesEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> render_solid { get { return renderSolidEventHandler; } set { renderSolidEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        /// <summary>
        /// on_exit, on_frame and the window-state slots that follow take EventVoid subscribers.
        /// </summary>
        public static NativeEventHandler<EventVoid> on_exit { get { return onExitEventHandler; } set { onExitEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_frame { get { return onFrameEventHandler; } set { onFrameEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_maximize { get { return onMaximizeEventHandler; } set { onMaximizeEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_minimize { get { return onMinimizeEventHandler; } set { onMinimizeEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_resize { get { return onResizeEventHandler; } set { onResizeEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        public static NativeEventHandler<EventVoid> on_level_load { get { return onLevelLoadEventHandler; } set { onLevelLoadEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
        /// <summary>
        /// The one other EventIntPtr slot besides on_client; subscribers need the EventIntPtr
        /// signature.
        /// </summary>
        public static NativeEventHandler<EventIntPtr> on_ent_remove { get { return onEntRemoveEventHandler; } set { onEntRemoveEventHandler.checkWhetherObjectEqualsForSetProperty(value); } }
    }
}
