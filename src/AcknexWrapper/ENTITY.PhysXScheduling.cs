/*
 * Extends ENTITY with wrappers that hand path queries and edits to native engine functions. Ints
 * and doubles are converted to the engine's var format, and managed objects are passed as their
 * pointers. The file also holds physics enums and scheduled routines that share two static
 * pointers. While the SDK pointer is non-zero, the update routine steps physics on every pass, the
 * optimize routine registers level geometry as static polygon bodies, and the reset routine
 * unregisters one entity's body. The shutdown routine destroys physics and zeroes both pointers,
 * which ends the update loop at its next check and makes the other routines do nothing.
 */
using System;
using System.Collections.Generic;
using AcknexWrapper;
using AcknexWrapper.Native;

namespace AcknexWrapper
{
#region ENTITY

	public partial class ENTITY: ViewActorObject
	{
		//paths
		public double path_setedge(int node, int edge, PATH_EDGE skills)
		{
			// Unlike in the node methods, the edge skills are required, and a null here throws
			// before any native call is made.
			if (skills == null)
			{
				throw new Exception("skills mustn't be null");
			}
			return Conversion .varToDouble (NativeEngFun.path_setedge(EngineObjectPointer, Conversion.doubleToVar(node), Conversion.doubleToVar(edge), skills.getIntPtr()));
		}
		
		public double path_getnode(int node, Vector pos, PATH_NODE skills)
		{
			// A null pos or skills is passed as a zero pointer rather than rejected, so callers
			// can fetch only the parts they need.
			IntPtr posPtr = IntPtr.Zero;
			IntPtr skillsPtr = IntPtr.Zero;
			if (pos != null)
			{
				posPtr = pos.getIntPtr();
			}
			if (skills != null)
			{
				skillsPtr = skills.getIntPtr();
			}
			return Conversion.varToDouble(NativeEngFun.path_getnode(EngineObjectPointer, Conversion.doubleToVar(node), posPtr, skillsPtr));
		}
		
		public double path_setnode(int node, Vector pos, PATH_NODE skills)
		{
			IntPtr posPtr = IntPtr.Zero;
			IntPtr skillsPtr = IntPtr.Zero;
			if (pos != null)
			{
				posPtr = pos.getIntPtr();
			}
			if (skills != null)
			{
				skillsPtr = skills.getIntPtr();
			}
			return Conversion.varToDouble(NativeEngFun.path_setnode(EngineObjectPointer, Conversion.doubleToVar(node), posPtr, skillsPtr));
		}
		
		public double path_nextnode(int node, int edge)
		{
			return Conversion.varToDouble(NativeEngFun.path_nextnode(EngineObjectPointer, Conversion.doubleToVar(node), Conversion.doubleToVar(edge)));
		}
		
		public double path_scan(Vector pos, Angle dir, Vector sector)
		{
			// All three arguments are required, and they are checked in order, so the first null
			// one decides which message is thrown.
			if (pos == null)
			{
				throw new Exception("pos mustn't be zero!");
			}
			if (dir == null)
			{
				throw new Exception("dir mustn't be zero!");
			}
			if (sector == null)
			{
				throw new Exception("sector mustn't be zero!");
			}
			
			return Conversion.varToDouble(NativeEngFun.path_scan(EngineObjectPointer, pos.getIntPtr(), dir.getIntPtr(), sector.getIntPtr()));
		}
		
		public double path_scanpath(Vector pos, Angle dir, Vector sector)
		{
			if (pos == null)
			{
				throw new Exception("pos mustn't be zero!");
			}
			if (dir == null)
			{
				throw new Exception("dir mustn't be zero!");
			}
			if (sector == null)
			{
				throw new Exception("sector mustn't be zero!");
			}
			return Conversion.varToDouble(NativeEngFun.path_scanpath(EngineObjectPointer, pos.getIntPtr(), dir.getIntPtr(), sector.getIntPtr()));
		}
		
		public double path_scannode(int index)
		{
			return Conversion.varToDouble(NativeEngFun.path_scannode(EngineObjectPointer, Conversion.doubleToVar(index)));
		}
		
		public double path_length()
		{
			return Conversion.varToDouble(NativeEngFun.path_length(EngineObjectPointer));
		}
		
		public double path_spline(Vector pos, double dist)
		{
			if (pos == null)
			{
				throw new Exception("pos mustn't be null");
			}
			return Conversion.varToDouble(NativeEngFun.path_spline(EngineObjectPointer, pos.getIntPtr(), Conversion.doubleToVar(dist)));
		}
		
		
#region physX

#region replace

		/// <summary>
		/// Every scheduled routine below reads this pointer, and a zero value tells them that
		/// physics is not running.
		/// </summary>
		private static IntPtr NxPhysicsSDK = IntPtr.Zero;
		private static IntPtr NxScene = IntPtr.Zero;
		/// <summary>
		/// When true, the update routine steps physics in several fixed-size runs per frame instead
		/// of one run scaled by the frame time.
		/// </summary>
		public static bool physX_FIXED_TIME = false;

		public enum BodyFlag
		{
			NX_BF_DISABLE_GRAVITY = 1,
			NX_BF_FROZEN_POS_X = 2,
			NX_BF_FROZEN_POS_Z = 4,
			NX_BF_FROZEN_POS_Y = 8,
			NX_BF_FROZEN_ROLL = 16,
			NX_BF_FROZEN_PAN = 32,
			NX_BF_FROZEN_TILT = 64,
			/// <summary>
			/// Composite flags are ORs of the single flags: 2|4|8 = 14 for all positions, 16|32|64
			/// = 112 for all rotations, and 14|112 = 126 for both.
			/// </summary>
			NX_BF_FROZEN_POS = 14,
			NX_BF_FROZEN_ROT = 112,
			NX_BF_FROZEN = 126,
			
			NX_BF_KINEMATIC = 128,
			NX_BF_VISUALIZATION = 256,
			NX_BF_DUMMY_0 = 512,
			NX_BF_FILTER_SLEEP_VEL = 1024,
			NX_BF_ENERGY_SLEEP_TEST = 2048,
		}

		public enum CollisionFlags
		{
			NX_IGNORE_PAIR = 1,
			NX_NOTIFY_ON_START_TOUCH = 2,
			NX_NOTIFY_ON_END_TOUCH = 4,
			NX_NOTIFY_ON_TOUCH = 8,
			
		}

		public enum ConstraintType
		{
			PH_BALL = 1,
			PH_HINGE = 2,
			PH_SLIDER = 3,
			PH_WHEEL = 4,
			PH_ROPE = 5,
			PH_6DJOINT = 6,
		}

		public enum EntityHull
		{
			PH_BOX = 0,
			PH_SPHERE = 1,
			PH_CAPSULE = 2,
			PH_POLY = 3,
			PH_CONVEX = 4,
			PH_TERRAIN = 5,
			PH_PLANE = 6,
			PH_MODIFIED = 8,
		}
		
		public enum EntityType
		{
			PH_STATIC = 3,
			PH_RIGID = 1,
			PH_CHAR = 4,
			UNREGISTER = 0,
		}
		
		public enum ForceMode
		{
			NX_FORCE = 0,
			NX_IMPULSE = 1,
			NX_VELOCITY_CHANGE = 2,
			NX_SMOOTH_IMPULSE = 3,
			NX_SMOOTH_VELOCITY_CHANGE = 4,
			NX_ACCELERATION = 5,
		}
		
		public enum HitFlagsEntity
		{
			NX_RAYCAST_SHAPE = 0,
		}
		
		public enum HitFlagsVar
		{
			NX_RAYCAST_DISTANCE = 16,
			NX_RAYCAST_MATERIAL = 128,
		}
		
		public enum HitFlagsVector
		{
			NX_RAYCAST_IMPACT = 2,
			NX_RAYCAST_NORMAL = 4,
			NX_RAYCAST_FACE_INDEX = 8,
			NX_RAYCAST_UV = 32,
			NX_RAYCAST_FACE_NORMAL = 64,
		}
		
		public enum HullType
		{
			PH_BOX = 0,
			PH_SPHERE = 1,
			PH_CAPSULE = 2,
		}

		public enum ShapesType
		{
			NX_STATIC_SHAPES = 1,
			NX_DYNAMIC_SHAPES = 2,
			NX_ALL_SHAPES = 3
		}
		
		public enum TimeStepMethod
		{
			NX_TIMESTEP_FIXED = 0,
			NX_TIMESTEP_VARIABLE = 1,
			NX_TIMESTEP_INHERIT = 2,
		}
		
		public enum TriggerType
		{
			NX_TRIGGER_ON_ENTER = 1,
			NX_TRIGGER_ON_LEAVE = 2,
			NX_TRIGGER_ON_STAY = 4,
			/// <summary>
			/// ENABLE is 1|2|4 = 7, which covers all three trigger events at once.
			/// </summary>
			NX_TRIGGER_ENABLE = 7,
		}

#endregion

#region onSchedule

		public static IEnumerable<ScheduleMethod> onSchedulePhysx3()
		{
			ENTITY.physX_destroy();
			ENTITY.NxScene = IntPtr.Zero;
			ENTITY.NxPhysicsSDK = IntPtr.Zero;
			yield return 0;
		}

		public static IEnumerable<ScheduleMethod> onScheduleOptimize3()
		{
			if (ENTITY.NxPhysicsSDK == IntPtr.Zero)
				yield break;
			if (EngVar.level_ent != null)
			{
				ENTITY.pXent_settype(EngVar.level_ent, ENTITY.EntityType.PH_STATIC, ENTITY.EntityHull.PH_POLY);
			}
			// Walks every entity through EngVar.you and advances with ent_next on each branch; the
			// skip path advances on its own before continue, so the loop cannot stall.
			EngVar.you = ENTITY.ent_next(null);
			while (EngVar.you != null)
			{
				if (EngVar.you.PASSABLE)
				{
				}
				else
				{
					double dEntType = ENTITY.ent_type(EngVar.you);
					// Skips types below 2 or above 5, and type 5 entities flagged DYNAMIC. A type
					// 3 entity, or a type 5 one that is not dynamic, falls through and becomes a
					// static polygon body, while passable entities are never registered.
					if ((dEntType == 5 && EngVar.you.DYNAMIC) || (dEntType < 2 || dEntType > 5))
					{
						EngVar.you = ENTITY.ent_next(EngVar.you);
						continue;
					}
					ENTITY.pXent_settype(EngVar.you, ENTITY.EntityType.PH_STATIC, ENTITY.EntityHull.PH_POLY);
				}
				EngVar.you = ENTITY.ent_next(EngVar.you);
			}
			yield return 0;
		}

		public static IEnumerable<ScheduleMethod> onScheduleResetPhysYE3(IntPtr p)
		{
			ENTITY me = ENTITY.createFromPointer(p);
			// An entity is unregistered only if it already has a body and physics is running.
			if (ENTITY.NxPhysicsSDK == IntPtr.Zero || me.body == IntPtr.Zero)
			{
			}
			else
			{
				ENTITY.pXent_settype(me, ENTITY.EntityType.UNREGISTER, ENTITY.EntityHull.PH_BOX);
			}
			yield break;
		}

		public static IEnumerable<ScheduleMethod> onScheduleUpdatePhysx2()
		{
			double loop = 0;
			double i = 0;
			while (ENTITY.NxPhysicsSDK != IntPtr.Zero)
			{
				if (ENTITY.physX_FIXED_TIME)
				{
					// Fixed mode calls physX_run(0) a whole number of times per frame. A time_step
					// of 1 gives 60/16 = 3.75, which truncates to 3, plus 1 makes 4 runs; any step
					// below 16/60 still gives one run.
					loop = (int) (EngVar.time_step * 60 / 16) + 1;
					i = 0;
					// A positive freeze_mode skips stepping, but the loop keeps yielding, so
					// stepping resumes once the mode clears.
					if (EngVar.freeze_mode <= 0)
					{
						for (; i < loop; i++)
						{
							ENTITY.physX_run(0);
						}
					}
				}
				else
				{
					if (EngVar.freeze_mode <= 0)
					{
						// Variable mode runs once with the frame time divided by 16, so a
						// time_step of 1 passes 0.0625.
						ENTITY.physX_run(EngVar.time_step / 16);
					}
				}
				// Yields once per pass; the loop exits only after the SDK pointer is zeroed.
				yield return 1;
			}
			yield return 0;
		}

#endregion

#endregion
	}

#endregion
}
