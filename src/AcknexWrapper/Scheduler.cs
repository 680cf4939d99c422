/*
 * Runs engine scripts as cooperative coroutines. Each routine is an IEnumerable of ScheduleMethod
 * whose enumerator is stepped once per engine frame until it ends, and the value it yields decides
 * when, and in which of five tiers from Earliest to Latest, it resumes. Native engine callbacks
 * enter through the Reference wrapper classes and NativeEventHandler, which run a routine's first
 * step at once and queue it. schedulerRoutine owns the frame loop: it steps the five live lists in
 * order, then merges per-tier add lists and applies per-tier delete lists, so no list changes
 * while it is being enumerated. Routines from other threads wait in locked queues until the loop
 * drains them, and the Keep lists hold wrapper objects so their native delegates stay reachable.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using AcknexWrapper;
using AcknexWrapper.Native;

namespace AcknexWrapper
{
	public static class Scheduler
	{
		/// <summary>
		/// Base for callback wrappers that can carry an engine object pointer; EngObjIntPtr stays
		/// Zero unless a constructor taking a pointer sets it. KeepEngObjReferenceList stores
		/// objects of this type.
		/// </summary>
		internal class EventEngObjIntPtr
		{
			public System.IntPtr EngObjIntPtr = System.IntPtr.Zero;
		}
		
		/// <summary>
		/// Multicast handler for one engine event: the constructor installs a single native
		/// callback, and each time the engine fires it, every handler added with += is started as
		/// its own scheduled routine. T must be EventIntPtr, EventVar, EventVoid or EventOnServer.
		/// </summary>
		public class NativeEventHandler<T>
		{
			/// <summary>
			/// Only the wrapper matching T is set; holding it in a field keeps its native delegate
			/// reachable for as long as this handler lives.
			/// </summary>
			private EventIntPtrReference eventIntPtrReference = null;
			private EventVarReference eventVarReference = null;
			private EventVoidReference eventVoidReference = null;
			private EventOnServerReference eventOnServerReference = null;
			
			/// <summary>
			/// Handlers in the order they were added; the fan-out methods start them in this order.
			/// </summary>
			private System.Collections.Generic.LinkedList<T> events = new System.Collections.Generic.LinkedList<T>();
			
			public System.Collections.Generic.LinkedList<T> Events {
				get {
					return events;
				}
			}
			
			public NativeEventHandler(System.IntPtr pointerToVariable) {
				Object eventObject = null;
				Delegate nativeEventDelegateOriginal = null;
				// The typeof checks choose the wrapper at run time because T has no constraint;
				// each wrapper gets a delegate to the matching private fan-out method below, not
				// to a user handler.
				if (typeof(T) == typeof(EventIntPtr)) {
					eventIntPtrReference = new EventIntPtrReference(new EventIntPtr(this.eventIntPtr));
					nativeEventDelegateOriginal = eventIntPtrReference.NativeEventIntPtrFunc;
					eventObject = new EventIntPtr(this.eventIntPtr);
				}
				else if (typeof(T) == typeof(EventVar)) {
					eventVarReference = new EventVarReference(new EventVar(this.eventVar));
					nativeEventDelegateOriginal = eventVarReference.NativeEventVarFunc;
					eventObject = new EventVar(this.eventVar);
				}
				else if (typeof(T) == typeof(EventVoid)) {
					eventVoidReference = new EventVoidReference(new EventVoid(this.eventVoid));
					nativeEventDelegateOriginal = eventVoidReference.NativeEventVoidFunc;
					eventObject = new EventVoid(this.eventVoid);
				}
				else if (typeof(T) == typeof(EventOnServer)) {
					eventOnServerReference = new EventOnServerReference(new EventOnServer(this.eventOnServer));
					nativeEventDelegateOriginal = eventOnServerReference.NativeEventOnServerFunc;
					eventObject = new EventOnServer(this.eventOnServer);
				}
				else {
					// Any other T fails here, before anything is written to the engine.
					throw new Exception("TYPE NOT SUPPORTED !");
				}
				
				// The wrapper's native delegate and a second delegate to the same fan-out method
				// are passed to Conversion.getFunctionPointer, and the result is written with
				// setIntPtrFromIntPtr at the address that getIntPtrFromIntPtr returns for
				// pointerToVariable. From then on the engine calls into this handler.
				Conversion.setIntPtrFromIntPtr(Conversion.getIntPtrFromIntPtr(pointerToVariable), (Conversion.getFunctionPointer(nativeEventDelegateOriginal, eventObject)));
			}
			
			/// <summary>
			/// Fan-out for EventIntPtr, started through processIEnumerator when the engine calls
			/// the wrapper. Its first step starts every handler with the same pointer, and each
			/// handler runs to its first yield and is scheduled on its own. The fan-out then yields
			/// once and is scheduled as well.
			/// </summary>
			private System.Collections.Generic.IEnumerable<ScheduleMethod> eventIntPtr(System.IntPtr p)
			{
				// Iterating a copy lets a handler use += or -= on this same handler while it runs,
				// because changing a LinkedList inside its own foreach throws
				// InvalidOperationException. Such a change applies from the next event on.
				foreach (T eventToAdd in new System.Collections.Generic.List<T>(events)) {
					// The cast goes through Object because C# does not convert an unconstrained
					// type parameter straight to a delegate type.
					EventIntPtr eventIntPtr = (EventIntPtr)(Object)eventToAdd;
					Scheduler.processIEnumerator(eventIntPtr(p).GetEnumerator());
				}
				yield return (ScheduleMethod)0;
			}
			
			/// <summary>
			/// Same fan-out for EventVar; p has already been converted to double by
			/// EventVarReference.
			/// </summary>
			private System.Collections.Generic.IEnumerable<ScheduleMethod> eventVar(double p)
			{
				foreach (T eventToAdd in new System.Collections.Generic.List<T>(events)) {
					EventVar eventVar = (EventVar)(Object)eventToAdd;
					Scheduler.processIEnumerator(eventVar(p).GetEnumerator());
				}
				yield return (ScheduleMethod)0;
			}
			
			private System.Collections.Generic.IEnumerable<ScheduleMethod> eventVoid()
			{
				foreach (T eventToAdd in new System.Collections.Generic.List<T>(events)) {
					EventVoid eventVoid = (EventVoid)(Object)eventToAdd;
					Scheduler.processIEnumerator(eventVoid().GetEnumerator());
				}
				yield return (ScheduleMethod)0;
			}
			
			/// <summary>
			/// Same fan-out for EventOnServer, passing the raw string pointer and the converted id
			/// to every handler.
			/// </summary>
			private System.Collections.Generic.IEnumerable<ScheduleMethod> eventOnServer(System.IntPtr str, double id)
			{
				foreach (T eventToAdd in new System.Collections.Generic.List<T>(events)) {
					EventOnServer eventOnServer = (EventOnServer)(Object)eventToAdd;
					Scheduler.processIEnumerator(eventOnServer(str, id).GetEnumerator());
				}
				yield return (ScheduleMethod)0;
			}
			
			/// <summary>
			/// Both operators change this instance and return it, so handler += h assigns the same
			/// object back, and checkWhetherObjectEqualsForSetProperty accepts that assignment.
			/// Adding the same delegate twice keeps both entries, so it is started twice.
			/// </summary>
			public static NativeEventHandler<T> operator +(NativeEventHandler<T> eventHandler, T handler) {
				eventHandler.Events.AddLast(handler);
				return eventHandler;
			}

			/// <summary>
			/// LinkedList.Remove drops only the first matching entry and does nothing when the
			/// handler is absent.
			/// </summary>
			public static NativeEventHandler<T> operator -(NativeEventHandler<T> eventHandler, T handler) {
				eventHandler.Events.Remove(handler);
				return eventHandler;
			}
			
			/// <summary>
			/// Each instance owns its own events list and creates its own wrapper in the
			/// constructor, and the wrappers compare by reference. As a result this returns true
			/// only when obj is this same instance.
			/// </summary>
			public override bool Equals(Object obj)
			{
				if (obj == null) {
					return false;
				}
				NativeEventHandler<T> eventHandler = obj as NativeEventHandler<T>;
				if (eventHandler == null) {
					return false;
				}
				else {
					return ((events.GetHashCode() == eventHandler.events.GetHashCode())
					        && (eventIntPtrReference == eventHandler.eventIntPtrReference)
					        && (eventVarReference == eventHandler.eventVarReference)
					        && (eventVoidReference == eventHandler.eventVoidReference)
					        && (eventOnServerReference == eventHandler.eventOnServerReference));
				}
			}

			/// <summary>
			/// Typed overload with the same rule; checkWhetherObjectEqualsForSetProperty resolves
			/// to this one, and null yields false.
			/// </summary>
			public bool Equals(NativeEventHandler<T> p) {
				if (p == null) {
					return false;
				}

				return ((events.GetHashCode() == p.events.GetHashCode())
				        && (eventIntPtrReference == p.eventIntPtrReference)
				        && (eventVarReference == p.eventVarReference)
				        && (eventVoidReference == p.eventVoidReference)
				        && (eventOnServerReference == p.eventOnServerReference));
			}

			/// <summary>
			/// Adds the list's hash to the hash of whichever wrapper is set; the sum may wrap
			/// around in int, which C# permits by default.
			/// </summary>
			public override int GetHashCode()
			{
				int hash = events.GetHashCode();
				if (eventIntPtrReference != null) {
					hash += eventIntPtrReference.GetHashCode();
				}
				if (eventVarReference != null) {
					hash += eventVarReference.GetHashCode();
				}
				if (eventVoidReference != null) {
					hash += eventVoidReference.GetHashCode();
				}
				if (eventOnServerReference != null) {
					hash += eventOnServerReference.GetHashCode();
				}
				return hash;
			}
			
			/// <summary>
			/// Guard for property setters. It returns this when it is given this same instance, as
			/// after +=, and throws when a different handler is assigned, so the native callback
			/// installed by the constructor stays tied to one handler object.
			/// </summary>
			public NativeEventHandler<T> checkWhetherObjectEqualsForSetProperty(NativeEventHandler<T> eventHandler)
			{
				if (!Equals(eventHandler)) {
					throw new Exception("You mustn't set a new EventHandler !");
				}
				return this;
			}
		}
		
		/// <summary>
		/// Wraps an EventIntPtr routine as a native callback; each engine call starts a fresh run
		/// of the routine with the given pointer.
		/// </summary>
		internal class EventIntPtrReference : EventEngObjIntPtr
		{
			EventIntPtr EventIntPtrReferenceStorage;
			/// <summary>
			/// The delegate handed to native code; it is held in a field so it lives as long as
			/// this wrapper.
			/// </summary>
			public NativeEventIntPtr NativeEventIntPtrFunc;
			
			public EventIntPtrReference(EventIntPtr EventIntPtrReference)
			{
				EventIntPtrReferenceStorage = EventIntPtrReference;
				NativeEventIntPtrFunc = this.NativeEventIntPtrFuncOriginal;
			}
			
			/// <summary>
			/// With an engine object pointer, the wrapper also enters AddToKeepEngObjReferenceList.
			/// The next CleanUpReferences moves it into KeepEngObjReferenceList, where the static
			/// list keeps the garbage collector from reclaiming it.
			/// </summary>
			public EventIntPtrReference(EventIntPtr EventIntPtrReference, System.IntPtr EngObjIntPtr)
			{
				EventIntPtrReferenceStorage = EventIntPtrReference;
				this.EngObjIntPtr = EngObjIntPtr;
				NativeEventIntPtrFunc = this.NativeEventIntPtrFuncOriginal;
				AddToKeepEngObjReferenceList.AddFirst(this);
			}
			
			/// <summary>
			/// Same as the constructor above, with the parameters in the other order.
			/// </summary>
			public EventIntPtrReference(System.IntPtr EngObjIntPtr, EventIntPtr EventIntPtrReference)
			{
				EventIntPtrReferenceStorage = EventIntPtrReference;
				this.EngObjIntPtr = EngObjIntPtr;
				NativeEventIntPtrFunc = this.NativeEventIntPtrFuncOriginal;
				AddToKeepEngObjReferenceList.AddFirst(this);
			}
			
			/// <summary>
			/// Runs the stored routine's first step right now, inside the native call, and
			/// schedules the routine if it yields.
			/// </summary>
			void NativeEventIntPtrFuncOriginal(System.IntPtr p)
			{
				Scheduler.processIEnumerator(EventIntPtrReferenceStorage(p).GetEnumerator());
			}
		}
		
		/// <summary>
		/// Wraps the breakpoint callback. Unlike the scheduled wrappers, it calls the handler
		/// directly and returns its Int32 result to the engine.
		/// </summary>
		internal class EventOnBreakPointReference : EventEngObjIntPtr
		{
			EventOnBreakPoint EventOnBreakPointReferenceStorage;
			public NativeEventOnBreakPoint NativeEventOnBreakPointFunc;
			
			public EventOnBreakPointReference(EventOnBreakPoint EventOnBreakPointReferenceStorage)
			{
				this.EventOnBreakPointReferenceStorage = EventOnBreakPointReferenceStorage;
				NativeEventOnBreakPointFunc = this.NativeEventOnBreakPointFuncOriginal;
				// Overwrites any earlier wrapper stored there, so only the newest breakpoint
				// wrapper is referenced by this class.
				onBreakPointReference = this;
			}
			
			/// <summary>
			/// scriptname is converted to a managed string before the handler sees it; line passes
			/// through unchanged.
			/// </summary>
			private Int32 NativeEventOnBreakPointFuncOriginal(System.IntPtr scriptname, Int32 line)
			{
				return EventOnBreakPointReferenceStorage(Conversion.getStringFromIntPtr(scriptname), line);
			}
		}
		
		/// <summary>
		/// Wraps the message callback; all four arguments pass straight through and the handler's
		/// Int32 result is returned synchronously.
		/// </summary>
		internal class EventOnMessageReference : EventEngObjIntPtr
		{
			EventOnMessage EventOnMessageReferenceStorage;
			public NativeEventOnMessage NativeEventOnMessageFunc;
			
			public EventOnMessageReference(EventOnMessage EventOnMessageReference)
			{
				EventOnMessageReferenceStorage = EventOnMessageReference;
				NativeEventOnMessageFunc = this.NativeEventOnMessageFuncOriginal;
			}
			
			private Int32 NativeEventOnMessageFuncOriginal(System.IntPtr hwnd, UInt32 message, System.IntPtr WParam, System.IntPtr LParam)
			{
				return EventOnMessageReferenceStorage(hwnd, message, WParam, LParam);
			}
		}
		
		/// <summary>
		/// Wraps the server callback; the id arrives as an int and is converted with varToDouble
		/// before the routine starts.
		/// </summary>
		internal class EventOnServerReference : EventEngObjIntPtr
		{
			EventOnServer EventOnServerReferenceStorage;
			public NativeEventOnServer NativeEventOnServerFunc;
			
			public EventOnServerReference(EventOnServer EventOnServerReference)
			{
				EventOnServerReferenceStorage = EventOnServerReference;
				NativeEventOnServerFunc = this.NativeEventOnServerFuncOriginal;
			}
			
			void NativeEventOnServerFuncOriginal(System.IntPtr p, int id)
			{
				Scheduler.processIEnumerator(EventOnServerReferenceStorage(p, Conversion.varToDouble(id)).GetEnumerator());
			}
		}
		
		/// <summary>
		/// Particle callback wrapper. It is not an EventEngObjIntPtr and has its own keep lists,
		/// where it stays only while the engine keeps calling it.
		/// </summary>
		internal class EventParticleReference
		{
			EventPARTICLE EventParticleReferenceStorage;
			public NativeEventPARTICLE NativeEventParticleFunc;
			
			/// <summary>
			/// Starts as true so a new wrapper survives its first sweep; CleanUpReferences clears
			/// it each frame, and each native call sets it again.
			/// </summary>
			public Boolean UsedInThisCycle = true;
			
			public EventParticleReference(EventPARTICLE EventIntPtrReference)
			{
				EventParticleReferenceStorage = EventIntPtrReference;
				NativeEventParticleFunc = this.NativeEventParticleFuncOriginal;
				// Every new wrapper is queued for KeepParticleReferenceList, and CleanUpReferences
				// drops it later once a frame passes without a call.
				AddToKeepParticleReferenceList.AddFirst(this);
			}
			
			/// <summary>
			/// Runs the handler synchronously, not as a scheduled routine, on a PARTICLE built from
			/// the native pointer.
			/// </summary>
			void NativeEventParticleFuncOriginal(System.IntPtr p)
			{
				UsedInThisCycle = true;
				EventParticleReferenceStorage(PARTICLE.createFromPointer(p));
			}
		}
		
		/// <summary>
		/// Wraps an EventVar routine; the int from the engine is converted with varToDouble before
		/// the routine starts.
		/// </summary>
		internal class EventVarReference : EventEngObjIntPtr
		{
			EventVar EventVarReferenceStorage;
			public NativeEventVar NativeEventVarFunc;
			
			public EventVarReference(EventVar EventVarReference)
			{
				EventVarReferenceStorage = EventVarReference;
				NativeEventVarFunc = this.NativeEventVarFuncOriginal;
			}
			
			public EventVarReference(EventVar EventVarReference, System.IntPtr EngObjIntPtr)
			{
				EventVarReferenceStorage = EventVarReference;
				this.EngObjIntPtr = EngObjIntPtr;
				NativeEventVarFunc = this.NativeEventVarFuncOriginal;
				AddToKeepEngObjReferenceList.AddFirst(this);
			}
			
			void NativeEventVarFuncOriginal(int p)
			{
				Scheduler.processIEnumerator(EventVarReferenceStorage(Conversion.varToDouble(p)).GetEnumerator());
			}
		}
		
		/// <summary>
		/// Wraps a parameterless routine; the pointer constructor also keeps the wrapper alive
		/// through the keep lists.
		/// </summary>
		internal class EventVoidReference : EventEngObjIntPtr
		{
			EventVoid EventVoidReferenceStorage;
			public NativeEventVoid NativeEventVoidFunc;
			
			public EventVoidReference(EventVoid EventVoidReference)
			{
				EventVoidReferenceStorage = EventVoidReference;
				NativeEventVoidFunc = this.NativeEventVoidFuncOriginal;
			}
			
			public EventVoidReference(EventVoid EventVoidReference, System.IntPtr EngObjIntPtr)
			{
				EventVoidReferenceStorage = EventVoidReference;
				this.EngObjIntPtr = EngObjIntPtr;
				NativeEventVoidFunc = this.NativeEventVoidFuncOriginal;
				AddToKeepEngObjReferenceList.AddFirst(this);
			}
			
			void NativeEventVoidFuncOriginal()
			{
				Scheduler.processIEnumerator(EventVoidReferenceStorage().GetEnumerator());
			}
		}
		
		/// <summary>
		/// A static reference to the breakpoint wrapper, so its delegate stays reachable after the
		/// constructor returns.
		/// </summary>
		static EventOnBreakPointReference onBreakPointReference = null;
		
		/// <summary>
		/// Taken only around the two cross-thread queues; none of the schedule, keep or updateable
		/// lists are read or changed under it.
		/// </summary>
		static Object lockObject = new object();
		
		/// <summary>
		/// True before the first StartScheduler, and true again after the frame loop ends and the
		/// engine is closed.
		/// </summary>
		static bool _EngineClosed = true;
		static System.Threading.Thread _threadExecutingTheScheduler = null;
		public static bool EngineClosed {
			get {
				return _EngineClosed;
			}
		}
		
		/// <summary>
		/// Read once per frame at the loop head, so after CloseEngineAndScheduler the current frame
		/// still completes. schedulerRoutine sets it back to false on exit so the scheduler can be
		/// started again.
		/// </summary>
		static bool _forceEngineToClose = false;
		
		public static void CloseEngineAndScheduler()
		{
			_forceEngineToClose = true;
		}
		
		public static System.Threading.Thread ThreadExecutingTheScheduler {
			get {
				return _threadExecutingTheScheduler;
			}
		}
		
		/// <summary>
		/// One scheduled routine: the enumerator being stepped, the wait before its next step, and
		/// a stack of parent routines suspended while a nested routine they yielded runs.
		/// </summary>
		private class ScheduleListElement
		{
			System.Collections.Generic.IEnumerator<ScheduleMethod> ElementToSchedule;
			/// <summary>
			/// Above 0, this counts frames to wait and drops by 1 per frame; below 0, it rises by
			/// time_step / 16 per frame. The step runs in the frame where it reaches 0 (see
			/// ScheduleList).
			/// </summary>
			public double NextSchedule;
			/// <summary>
			/// Stack of suspended parents with the newest first; each entry stores a parent
			/// enumerator and its NextSchedule.
			/// </summary>
			System.Collections.Generic.LinkedList<ScheduleListElementState> _storedScheduleListElementStates = new System.Collections.Generic.LinkedList<ScheduleListElementState>();
			
			public ScheduleListElement(System.Collections.Generic.IEnumerator<ScheduleMethod> ElementToSchedule, double NextSchedule)
			{
				this.ElementToSchedule = ElementToSchedule;
				this.NextSchedule = NextSchedule;
			}
			
			private class ScheduleListElementState
			{
				public System.Collections.Generic.IEnumerator<ScheduleMethod> ElementToSchedule;
				public double NextSchedule;
				
				public ScheduleListElementState(System.Collections.Generic.IEnumerator<ScheduleMethod> elementToSchedule, double nextSchedule) {
					ElementToSchedule = elementToSchedule;
					NextSchedule = nextSchedule;
				}
			}
			
			/// <summary>
			/// Advances one step and follows nested routines. Example: parent P yields a
			/// ScheduleMethod whose eventToExecute is C's enumerator, so P is pushed and C runs to
			/// its first plain yield, which becomes Current. When C later ends, P is popped and
			/// resumes past that yield within the same call. Returns false only when the current
			/// routine ends with no parent left.
			/// </summary>
			public bool MoveNext()
			{
				bool moveNext = ElementToSchedule.MoveNext();
				// An ended nested routine resumes its parent immediately, so no frame is spent on
				// the end itself.
				if (!moveNext) {
					if (IsAnotherScheduleListElementStateWaiting())
						return MoveNext();
					else
						return false;
				}
				else {
					// A yield that names eventToExecute is not scheduled itself; it only starts
					// the nested routine, and that routine's first yield is what the caller sees.
					if (Current.eventToExecute != null) {
						_storedScheduleListElementStates.AddFirst(new ScheduleListElementState(ElementToSchedule, NextSchedule));
						
						ElementToSchedule = Current.eventToExecute;
						return MoveNext();
					}
					else
						return true;
				}
			}
			
			public ScheduleMethod Current {
				get {
					return ElementToSchedule.Current;
				}
			}
			
			/// <summary>
			/// Pops the newest parent; callers must first check that the stack is not empty, as
			/// IsAnotherScheduleListElementStateWaiting does.
			/// </summary>
			private void RestoreScheduleListElementState()
			{
				ElementToSchedule = _storedScheduleListElementStates.First.Value.ElementToSchedule;
				NextSchedule = _storedScheduleListElementStates.First.Value.NextSchedule;
				_storedScheduleListElementStates.RemoveFirst();
			}
			
			/// <summary>
			/// Not a pure query: when a parent is stored, it also pops and restores that parent
			/// before returning true.
			/// </summary>
			public bool IsAnotherScheduleListElementStateWaiting()
			{
				if (_storedScheduleListElementStates.Count <= 0) {
					return false;
				}
				else {
					RestoreScheduleListElementState();
					return true;
				}
			}
		}
		
		/// <summary>
		/// A delegate and its argument for AddEventObjectThreadSafe, kept together until the
		/// scheduler thread drains the queue.
		/// </summary>
		private class ScheduleEventObjectPair
		{
			public readonly EventObject eventObject;
			public readonly Object parameter;
			
			public ScheduleEventObjectPair(EventObject eventObject, Object parameter)
			{
				this.eventObject = eventObject;
				this.parameter = parameter;
			}
		}
		
		/// <summary>
		/// The five live tiers, stepped each frame in order from Earliest to Latest.
		/// </summary>
		static System.Collections.Generic.LinkedList<ScheduleListElement> EarliestScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
		static System.Collections.Generic.LinkedList<ScheduleListElement> EarlyScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
		static System.Collections.Generic.LinkedList<ScheduleListElement> NormalScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
		static System.Collections.Generic.LinkedList<ScheduleListElement> LateScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
		static System.Collections.Generic.LinkedList<ScheduleListElement> LatestScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
		/// <summary>
		/// Elements waiting to join a tier. They are filled while the live lists are being
		/// enumerated and merged only after all five tiers have been stepped, because a LinkedList
		/// cannot change during its own foreach.
		/// </summary>
		static System.Collections.Generic.LinkedList<ScheduleListElement> EarliestAddToScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
		static System.Collections.Generic.LinkedList<ScheduleListElement> EarlyAddToScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
		static System.Collections.Generic.LinkedList<ScheduleListElement> NormalAddToScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
		static System.Collections.Generic.LinkedList<ScheduleListElement> LateAddToScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
		static System.Collections.Generic.LinkedList<ScheduleListElement> LatestAddToScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
		/// <summary>
		/// Elements that must leave a tier, either because they ended or changed tier; these are
		/// applied at the end of each frame.
		/// </summary>
		static System.Collections.Generic.LinkedList<ScheduleListElement> EarliestDeleteFromScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
		static System.Collections.Generic.LinkedList<ScheduleListElement> EarlyDeleteFromScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
		static System.Collections.Generic.LinkedList<ScheduleListElement> NormalDeleteFromScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
		static System.Collections.Generic.LinkedList<ScheduleListElement> LateDeleteFromScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
		static System.Collections.Generic.LinkedList<ScheduleListElement> LatestDeleteFromScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
		
		
		/// <summary>
		/// Resets the scheduler.
		/// This is important when restarting the engine that the closed engine doesn't have the scheduler in the buffer anymore.
		/// </summary>
		internal static void ResetScheduler()
		{
			EarliestScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
			EarlyScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
			NormalScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
			LateScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
			LatestScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
			EarliestAddToScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
			EarlyAddToScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
			NormalAddToScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
			LateAddToScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
			LatestAddToScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
			EarliestDeleteFromScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
			EarlyDeleteFromScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
			NormalDeleteFromScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
			LateDeleteFromScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();
			LatestDeleteFromScheduleList = new System.Collections.Generic.LinkedList<ScheduleListElement>();

			// Replacing the keep, updateable and cross-thread lists as well drops every reference
			// to wrappers and updateables of the closed engine.
			KeepEngObjReferenceList = new System.Collections.Generic.LinkedList<EventEngObjIntPtr>();
			AddToKeepEngObjReferenceList = new System.Collections.Generic.LinkedList<EventEngObjIntPtr>();
			DeleteFromKeepEngObjReferenceList = new System.Collections.Generic.LinkedList<EventEngObjIntPtr>();
			KeepParticleReferenceList = new System.Collections.Generic.LinkedList<EventParticleReference>();
			AddToKeepParticleReferenceList = new System.Collections.Generic.LinkedList<EventParticleReference>();
			DeleteFromKeepParticleReferenceList = new System.Collections.Generic.LinkedList<EventParticleReference>();
			AddFunctionsThreadSafeList = new System.Collections.Generic.LinkedList<EventVoid>();
			AddObjectFunctionsThreadSafeList = new System.Collections.Generic.LinkedList<ScheduleEventObjectPair>();
			NativeVarUpdateableReferenceList = new System.Collections.Generic.LinkedList<Native.NativeVarUpdateable>();
			NativeStringUpdateableReferenceList = new System.Collections.Generic.LinkedList<Native.NativeStringUpdateable>();
		}
		
		/// <summary>
		/// Entry point used by the native wrappers and the fan-out methods. The routine's first
		/// step runs immediately on the calling thread. A routine that ends without yielding is
		/// never queued; otherwise ScheduleElementToDouble queues it in NormalAddToScheduleList and
		/// possibly in a second tier's add list.
		/// </summary>
		static void processIEnumerator(System.Collections.Generic.IEnumerator<ScheduleMethod> EventEnumerator)
		{
			if (EventEnumerator.MoveNext()) {
				// The 1 is overwritten on the next line by the wait computed from the first
				// yielded value.
				ScheduleListElement eventEnumeratorElement = new ScheduleListElement(EventEnumerator, 1);
				eventEnumeratorElement.NextSchedule = ScheduleElementToDouble(EventEnumerator.Current, null, eventEnumeratorElement);
				
			}
		}
		
		/// <summary>
		/// Places an element and returns its wait. A null ListToDeleteFrom marks a new element: it
		/// is queued for the Normal tier, and if it asks for another tier, it is also queued for
		/// deletion from Normal. Example: a new routine yielding PROC_LATE lands in NormalAdd,
		/// NormalDelete and LateAdd, and the frame loop adds it to Normal, removes it again, and
		/// adds it to Late.
		/// </summary>
		private static double ScheduleElementToDouble(ScheduleMethod scheduleMethod, System.Collections.Generic.LinkedList<ScheduleListElement> ListToDeleteFrom, ScheduleListElement ListElement)
		{
			if (ListToDeleteFrom == null) {
				NormalAddToScheduleList.AddFirst(ListElement);
				ListToDeleteFrom = NormalDeleteFromScheduleList;
			}
			// A value of 0 is a tier request: the element is queued to leave its current tier and
			// join the named one. The method returns 1, so the next step runs in the next frame. A
			// 0 that matches no PROC_ member only returns 1.
			if (scheduleMethod.value == 0) {
				if (scheduleMethod.Equals(ScheduleMethod.PROC_EARLIEST)) {
					ListToDeleteFrom.AddFirst(ListElement);
					EarliestAddToScheduleList.AddFirst(ListElement);
					return 1;
				}
				else if (scheduleMethod.Equals(ScheduleMethod.PROC_EARLY)) {
					ListToDeleteFrom.AddFirst(ListElement);
					EarlyAddToScheduleList.AddFirst(ListElement);
					return 1;
				}
				else if (scheduleMethod.Equals(ScheduleMethod.PROC_NORMAL)) {
					ListToDeleteFrom.AddFirst(ListElement);
					NormalAddToScheduleList.AddFirst(ListElement);
					return 1;
				}
				else if (scheduleMethod.Equals(ScheduleMethod.PROC_LATE)) {
					ListToDeleteFrom.AddFirst(ListElement);
					LateAddToScheduleList.AddFirst(ListElement);
					return 1;
				}
				else if (scheduleMethod.Equals(ScheduleMethod.PROC_LATEST)) {
					ListToDeleteFrom.AddFirst(ListElement);
					LatestAddToScheduleList.AddFirst(ListElement);
					return 1;
				}
				return 1;
			}
			// Any other value becomes the wait: positive values count frames, and negative values
			// rise by time_step / 16 per frame.
			return scheduleMethod.value;
		}
		
		/// <summary>
		/// Starts the routine at once on the calling thread. The new object reaches the add list it
		/// queues itself into, so the result is not stored. From other threads, use
		/// AddEventVoidThreadSafe, which defers this call to the scheduler thread.
		/// </summary>
		public static void AddEventVoid(EventVoid MethodToSchedule)
		{
			new CustomAddedFunction(MethodToSchedule);
		}
		
		public static void AddEventObject(EventObject MethodToSchedule, Object param)
		{
			new CustomAddedObjectFunction(MethodToSchedule, param);
		}
		
		/// <summary>
		/// Only queues the delegate; the first step runs later on the scheduler thread, during the
		/// next drain.
		/// </summary>
		public static void AddEventVoidThreadSafe(EventVoid MethodToSchedule)
		{
			lock (lockObject) {
				AddFunctionsThreadSafeList.AddLast(MethodToSchedule);
			}
		}

		/// <summary>
		/// Same as AddEventVoidThreadSafe for a routine with one argument; the argument is held
		/// until the drain.
		/// </summary>
		public static void AddEventObjectThreadSafe(EventObject MethodToSchedule, Object param)
		{
			lock (lockObject) {
				AddObjectFunctionsThreadSafeList.AddLast(new ScheduleEventObjectPair(MethodToSchedule, param));
			}
		}

		/// <summary>
		/// Starts an entity's routine the way the engine would. The wrapper is tied to the entity
		/// pointer and kept alive, then its native delegate is called directly, so the first step
		/// runs now. A null entity throws ArgumentNullException.
		/// </summary>
		public static void SchedulerForLevelEditorEntity(EventIntPtr EventIntPtrReference, ENTITY entity)
		{
			if (entity == null) {
				throw new ArgumentNullException("parameter");
			}
			EventIntPtrReference eventIntPtrReferenceStorage = new EventIntPtrReference(EventIntPtrReference, entity.getIntPtr());
			NativeEventIntPtr eventIntPtrReference = eventIntPtrReferenceStorage.NativeEventIntPtrFunc;
			
			eventIntPtrReference(entity.getIntPtr());
		}
		
		/// <summary>
		/// Steps one live tier. Example: NextSchedule 2 becomes 1 and then 0, so the step runs in
		/// the second frame. NextSchedule -0.5 with time_step 4 becomes -0.25 and then 0, also
		/// running in the second frame. A value of 0 stays 0 and runs this frame when time_step is
		/// positive.
		/// </summary>
		private static void ScheduleList(System.Collections.Generic.LinkedList<ScheduleListElement> ListToSchedule, System.Collections.Generic.LinkedList<ScheduleListElement> ListToDeleteFrom)
		{
			foreach (ScheduleListElement scheduleListElement in ListToSchedule) {
				// Math.Max and Math.Min clamp the value so a wait never crosses 0 to the other
				// sign; it can only reach 0 and then run.
				if (scheduleListElement.NextSchedule > 0) {
					scheduleListElement.NextSchedule -= 1;
					scheduleListElement.NextSchedule = Math.Max(scheduleListElement.NextSchedule, 0);
				}
				else {
					scheduleListElement.NextSchedule += EngVar.time_step / 16;
					scheduleListElement.NextSchedule = Math.Min(scheduleListElement.NextSchedule, 0);
				}
				if (scheduleListElement.NextSchedule == 0) {
					// Moving the element on may run nested routines and user code that starts
					// routines; those go into add lists, never into the ListToSchedule being
					// enumerated.
					if (scheduleListElement.MoveNext()) {
						scheduleListElement.NextSchedule = ScheduleElementToDouble(scheduleListElement.Current, ListToDeleteFrom, scheduleListElement);
					}
					else {
						// An ended routine is only marked here; DeleteFromList removes it at the
						// end of the frame.
						ListToDeleteFrom.AddFirst(scheduleListElement);
					}
				}
			}
		}
		
		/// <summary>
		/// Merges queued elements: Earliest and Early put newcomers in front of existing ones, and
		/// the other tiers put them behind. The add lists are built with AddFirst, so a batch
		/// queued as A then B is stored as [B, A]. Early then ends up as [A, B, old...] and Normal
		/// as [old..., B, A].
		/// </summary>
		private static void AddToScheduleList(System.Collections.Generic.LinkedList<ScheduleListElement> ScheduleList, System.Collections.Generic.LinkedList<ScheduleListElement> AddToScheduleList)
		{
			foreach (ScheduleListElement scheduleListElementToAdd in AddToScheduleList) {
				if ((ScheduleList == EarlyScheduleList) || (ScheduleList == EarliestScheduleList)) {
					ScheduleList.AddFirst(scheduleListElementToAdd);
				}
				else {
					ScheduleList.AddLast(scheduleListElementToAdd);
				}
			}
			AddToScheduleList.Clear();
		}
		
		/// <summary>
		/// LinkedList.Remove takes the first occurrence and ignores absent elements, so an element
		/// that was marked twice or never merged causes no error.
		/// </summary>
		private static void DeleteFromList(System.Collections.Generic.LinkedList<ScheduleListElement> ScheduleList, System.Collections.Generic.LinkedList<ScheduleListElement> DeleteFromScheduleList)
		{
			foreach (ScheduleListElement scheduleListElementToAdd in DeleteFromScheduleList) {
				ScheduleList.Remove(scheduleListElementToAdd);
			}
			DeleteFromScheduleList.Clear();
		}
		
		/// <summary>
		/// A routine started with AddEventVoid; the delegate is kept so proc_status can match it.
		/// </summary>
		private class CustomAddedFunction : ScheduleListElement
		{
			internal EventVoid EventVoidReferenceStorage;
			
			/// <summary>
			/// The delegate is invoked in the base call, before this body runs. The first step then
			/// goes through this element's MoveNext, so a first yield that names eventToExecute
			/// already starts the nested routine. A routine that ends before yielding is never
			/// queued and is dropped.
			/// </summary>
			public CustomAddedFunction(EventVoid MethodToSchedule) : base(MethodToSchedule().GetEnumerator(), 0)
			{
				EventVoidReferenceStorage = MethodToSchedule;
				if (MoveNext()) {
					NextSchedule = Scheduler.ScheduleElementToDouble(Current, null, this);
				}
			}
		}
		
		/// <summary>
		/// Same as CustomAddedFunction for a one-argument routine; a null delegate throws
		/// NullReferenceException in the base call.
		/// </summary>
		private class CustomAddedObjectFunction : ScheduleListElement
		{
			EventObject EventObjectReferenceStorage;
			
			public CustomAddedObjectFunction(EventObject MethodToSchedule, Object parameter) : base(MethodToSchedule(parameter).GetEnumerator(), 0)
			{
				EventObjectReferenceStorage = MethodToSchedule;
				if (MoveNext()) {
					NextSchedule = Scheduler.ScheduleElementToDouble(Current, null, this);
				}
			}
		}

		/// <summary>
		/// Counts the routines started with AddEventVoid from the given function that are still
		/// scheduled or about to be.
		/// </summary>
		public static int proc_status(EventVoid function)
		{
			// The HashSet counts an element once even while it sits in both a live list and an add
			// list. Elements in any delete list are subtracted, so routines that ended this frame
			// are not counted.
			HashSet<ScheduleListElement> running = new HashSet<ScheduleListElement>();
			foreach (LinkedList<ScheduleListElement> list in new[] { EarliestScheduleList, EarlyScheduleList, NormalScheduleList, LateScheduleList, LatestScheduleList,
			         EarliestAddToScheduleList, EarlyAddToScheduleList, NormalAddToScheduleList, LateAddToScheduleList, LatestAddToScheduleList }) {
				running.UnionWith(list);
			}
			foreach (LinkedList<ScheduleListElement> list in new[] { EarliestDeleteFromScheduleList, EarlyDeleteFromScheduleList, NormalDeleteFromScheduleList, LateDeleteFromScheduleList, LatestDeleteFromScheduleList }) {
				running.ExceptWith(list);
			}
			int count = 0;
			// Matching on both Method and Target counts runs of the same method on the same
			// object; routines started with AddEventObject are never counted.
			foreach (ScheduleListElement element in running) {
				CustomAddedFunction customAddedFunction = element as CustomAddedFunction;
				if (customAddedFunction != null && customAddedFunction.EventVoidReferenceStorage.Method == function.Method
				    && customAddedFunction.EventVoidReferenceStorage.Target == function.Target) {
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// Blocks the calling thread, because schedulerRoutine runs the frame loop until the engine
		/// closes. A null MainMethod starts the loop with no first routine.
		/// </summary>
		public static void StartScheduler(EventVoid MainMethod)
		{
			if (MainMethod != null) {
				AddEventVoid(MainMethod);
			}
			schedulerRoutine();
		}

		/// <summary>
		/// Same as above for a one-argument routine; there is no null check here (see
		/// CustomAddedObjectFunction).
		/// </summary>
		public static void StartScheduler(EventObject MainMethod, Object ArgumentForMainMethod)
		{
			AddEventObject(MainMethod, ArgumentForMainMethod);
			schedulerRoutine();
		}

		/// <summary>
		/// The frame loop; the calling thread is the scheduler thread for the whole run.
		/// </summary>
		private static void schedulerRoutine()
		{
			_EngineClosed = false;
			_threadExecutingTheScheduler = System.Threading.Thread.CurrentThread;
			// engine_frame is called once per pass, before any script step; a 0 result or
			// CloseEngineAndScheduler ends the loop.
			while (!_forceEngineToClose && (EngFun.engine_frame() != 0)) {
				// Updateables are refreshed before this frame's scripts run, and again after all
				// merges and removals.
				updateNativeVarUpdateables();
				updateNativeStringUpdateables();
				ScheduleList(EarliestScheduleList, EarliestDeleteFromScheduleList);
				ScheduleList(EarlyScheduleList, EarlyDeleteFromScheduleList);
				ScheduleList(NormalScheduleList, NormalDeleteFromScheduleList);
				ScheduleList(LateScheduleList, LateDeleteFromScheduleList);
				ScheduleList(LatestScheduleList, LatestDeleteFromScheduleList);
				// Earliest, Early and Normal additions are merged before the cross-thread drain,
				// and Late and Latest after it. A drained routine whose first yield asks for Late
				// or Latest joins that tier this frame; other drained routines join in the next
				// frame.
				AddToScheduleList(EarliestScheduleList, EarliestAddToScheduleList);
				AddToScheduleList(EarlyScheduleList, EarlyAddToScheduleList);
				AddToScheduleList(NormalScheduleList, NormalAddToScheduleList);
				// The cross-thread queues are drained here. The first step of each queued routine
				// runs now, on the scheduler thread, inside this lock; a routine it queues in turn
				// waits for the next drain.
				lock (lockObject) {
					LinkedList<EventVoid> functionsToAdd = AddFunctionsThreadSafeList;
					AddFunctionsThreadSafeList = new System.Collections.Generic.LinkedList<EventVoid>();
					foreach (EventVoid functionToAdd in functionsToAdd) {
						AddEventVoid(functionToAdd);
					}
					LinkedList<ScheduleEventObjectPair> objectFunctionsToAdd = AddObjectFunctionsThreadSafeList;
					AddObjectFunctionsThreadSafeList = new System.Collections.Generic.LinkedList<ScheduleEventObjectPair>();
					foreach (ScheduleEventObjectPair eventObject in objectFunctionsToAdd) {
						AddEventObject(eventObject.eventObject, eventObject.parameter);
					}
				}
				AddToScheduleList(LateScheduleList, LateAddToScheduleList);
				AddToScheduleList(LatestScheduleList, LatestAddToScheduleList);
				
				//ScheduleCleanUp
				DeleteFromList(EarliestScheduleList, EarliestDeleteFromScheduleList);
				DeleteFromList(EarlyScheduleList, EarlyDeleteFromScheduleList);
				DeleteFromList(NormalScheduleList, NormalDeleteFromScheduleList);
				DeleteFromList(LateScheduleList, LateDeleteFromScheduleList);
				DeleteFromList(LatestScheduleList, LatestDeleteFromScheduleList);
				
				updateNativeVarUpdateables();
				updateNativeStringUpdateables();
				// Runs after the frame's scripts, so a wrapper created during this frame is
				// already held before the next engine_frame call.
				CleanUpReferences();
			}
			
			// The lists are cleared before engine_close, and the flags are reset only afterwards,
			// so EngineClosed stays false until the engine has closed.
			ResetScheduler();
			NativeEngFun.engine_close();
			
			_threadExecutingTheScheduler = null;
			_forceEngineToClose = false;
			_EngineClosed = true;
		}
		
		/// <summary>
		/// KeepEngObjReferenceList holds wrappers that carry an engine object pointer; additions
		/// and deletions wait in the other two lists until CleanUpReferences runs.
		/// </summary>
		static System.Collections.Generic.LinkedList<EventEngObjIntPtr> KeepEngObjReferenceList = new System.Collections.Generic.LinkedList<EventEngObjIntPtr>();
		static System.Collections.Generic.LinkedList<EventEngObjIntPtr> AddToKeepEngObjReferenceList = new System.Collections.Generic.LinkedList<EventEngObjIntPtr>();
		static System.Collections.Generic.LinkedList<EventEngObjIntPtr> DeleteFromKeepEngObjReferenceList = new System.Collections.Generic.LinkedList<EventEngObjIntPtr>();
		
		/// <summary>
		/// Particle wrappers, kept only while the engine keeps calling them; the wrapper
		/// constructor fills the add list.
		/// </summary>
		static System.Collections.Generic.LinkedList<EventParticleReference> KeepParticleReferenceList = new System.Collections.Generic.LinkedList<EventParticleReference>();
		static System.Collections.Generic.LinkedList<EventParticleReference> AddToKeepParticleReferenceList = new System.Collections.Generic.LinkedList<EventParticleReference>();
		static System.Collections.Generic.LinkedList<EventParticleReference> DeleteFromKeepParticleReferenceList = new System.Collections.Generic.LinkedList<EventParticleReference>();
		
		/// <summary>
		/// Runs once per frame at the end of the loop. Engine-object wrappers are only moved
		/// between lists. A particle wrapper created in frame N joins the keep list after frame N's
		/// sweep and survives frame N+1's sweep because its flag is still true. It is removed at
		/// frame N+2's sweep unless the engine called it in between.
		/// </summary>
		public static void CleanUpReferences()
		{
			EventEngObjIntPtr eventEngObjIntPtr;
			foreach (EventEngObjIntPtr eventEngObjIntPtrToAdd in AddToKeepEngObjReferenceList) {
				eventEngObjIntPtr = eventEngObjIntPtrToAdd;
				KeepEngObjReferenceList.AddLast(eventEngObjIntPtr);
			}
			AddToKeepEngObjReferenceList.Clear();
			
			foreach (EventEngObjIntPtr eventEngObjIntPtrToDelete in DeleteFromKeepEngObjReferenceList) {
				eventEngObjIntPtr = eventEngObjIntPtrToDelete;
				KeepEngObjReferenceList.Remove(eventEngObjIntPtr);
			}
			DeleteFromKeepEngObjReferenceList.Clear();
			
			EventParticleReference eventParticleReference;
			// The sweep runs before new wrappers are appended, so newcomers skip their first
			// sweep.
			foreach (EventParticleReference eventParticleReferenceToClean in KeepParticleReferenceList) {
				eventParticleReference = eventParticleReferenceToClean;
				if (eventParticleReference.UsedInThisCycle == false) {
					DeleteFromKeepParticleReferenceList.AddLast(eventParticleReference);
				}
				eventParticleReference.UsedInThisCycle = false;
			}
			
			foreach (EventParticleReference eventParticleReferenceToAdd in AddToKeepParticleReferenceList) {
				eventParticleReference = eventParticleReferenceToAdd;
				KeepParticleReferenceList.AddLast(eventParticleReference);
			}
			AddToKeepParticleReferenceList.Clear();
			
			foreach (EventParticleReference eventParticleReferenceToDelete in DeleteFromKeepParticleReferenceList) {
				eventParticleReference = eventParticleReferenceToDelete;
				KeepParticleReferenceList.Remove(eventParticleReference);
			}
			DeleteFromKeepParticleReferenceList.Clear();
		}
		/// <summary>
		/// Cross-thread queues guarded by lockObject; the drain swaps each one for a new list
		/// before iterating it.
		/// </summary>
		static System.Collections.Generic.LinkedList<EventVoid> AddFunctionsThreadSafeList = new System.Collections.Generic.LinkedList<EventVoid>();
		static System.Collections.Generic.LinkedList<ScheduleEventObjectPair> AddObjectFunctionsThreadSafeList = new System.Collections.Generic.LinkedList<ScheduleEventObjectPair>();
		
		/// <summary>
		/// New entries go to the front, so the newest updateable is updated first in each pass.
		/// </summary>
		public static void addNativeVarUpdateable(NativeVarUpdateable nativeVarUpdateable)
		{
			NativeVarUpdateableReferenceList.AddFirst(nativeVarUpdateable);
		}
		
		public static void addNativeStringUpdateable(NativeStringUpdateable nativeStringUpdateable)
		{
			NativeStringUpdateableReferenceList.AddFirst(nativeStringUpdateable);
		}
		
		/// <summary>
		/// Collects every match first and removes them afterward, because removing inside the
		/// foreach would throw. A null panel matches nothing because of the null check.
		/// </summary>
		public static void removeNativeVarUpdateableFromPanel(PANEL panel, int type, int number)
		{
			LinkedList<NativeVarUpdateable> listToRemove = new LinkedList<NativeVarUpdateable>();
			NativeVarUpdateable nativeVarUpdateable;
			foreach (NativeVarUpdateable nativeVarUpdateableToRemove in NativeVarUpdateableReferenceList) {
				nativeVarUpdateable = nativeVarUpdateableToRemove;
				if ((nativeVarUpdateable.getPanelValue() != null) && (nativeVarUpdateable.getPanelValue() == panel)
				    && (nativeVarUpdateable.getTypeValue() == type) && (nativeVarUpdateable.getNumberValue() == number)) {
					listToRemove.AddFirst(nativeVarUpdateable);
				}
			}
			foreach (NativeVarUpdateable nativeVarUpdateableToRemove in listToRemove) {
				nativeVarUpdateable = nativeVarUpdateableToRemove;
				NativeVarUpdateableReferenceList.Remove(nativeVarUpdateable);
			}
		}
		
		/// <summary>
		/// Removes at most one entry, the last match in list order. With no match, Remove is given
		/// null and removes nothing unless a null entry was added.
		/// </summary>
		public static void removeNativeStringUpdateableFromPanel(PANEL panel, int type, int number)
		{
			NativeStringUpdateable nativeStringUpdateableToRemove = null;
			foreach (NativeStringUpdateable nativeStringUpdateable in NativeStringUpdateableReferenceList) {
				if ((nativeStringUpdateable.getPanelValue() != null) && (nativeStringUpdateable.getPanelValue() == panel)
				    && (nativeStringUpdateable.getTypeValue() == type) && (nativeStringUpdateable.getNumberValue() == number)) {
					nativeStringUpdateableToRemove = nativeStringUpdateable;
				}
			}
			NativeStringUpdateableReferenceList.Remove(nativeStringUpdateableToRemove);
		}
		
		/// <summary>
		/// Refreshed twice per frame by schedulerRoutine; an update() that adds or removes entries
		/// during that foreach throws InvalidOperationException.
		/// </summary>
		static LinkedList<NativeVarUpdateable> NativeVarUpdateableReferenceList = new System.Collections.Generic.LinkedList<NativeVarUpdateable>();
		static LinkedList<NativeStringUpdateable> NativeStringUpdateableReferenceList = new System.Collections.Generic.LinkedList<NativeStringUpdateable>();
		
		
		private static void updateNativeVarUpdateables()
		{
			foreach (NativeVarUpdateable nativeVarUpdateable in NativeVarUpdateableReferenceList) {
				nativeVarUpdateable.update();
			}
		}
		
		private static void updateNativeStringUpdateables()
		{
			foreach (NativeStringUpdateable nativeStringUpdateable in NativeStringUpdateableReferenceList) {
				nativeStringUpdateable.update();
			}
		}

	}
}
