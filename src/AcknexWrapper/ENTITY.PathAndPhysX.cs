using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using AcknexWrapper.Native;

namespace AcknexWrapper
{
    public partial class ENTITY : ViewActorObject
    {
        #region path functions

        /// <summary>
        /// Creates space for a waypoint network. returns the volume of allocated memory, or 0 if an error occurred.
        /// </summary>
        /// <param name="nodes">The maximum number of waypoints to create.</param>
        /// <param name="edges">The maximum number of edges to create. A stable setting is (N * 6), where N is the approximate number of nodes.</param>
        /// <returns>the volume of allocated memory, or 0 if an error occurred.</returns>
        public double path_create(int nodes, int edges)
        {
            // Both counts go to the engine as var values, and the result comes back as a double.
            // With the N * 6 rule from the summary, about 100 nodes gives edges = 600.
            return Conversion.varToDouble(NativeEngFun.path_create(EngineObjectPointer, Conversion.doubleToVar(nodes), Conversion.doubleToVar(edges)));
        }

        /// <summary>
        /// Activates a network and returns TRUE on success.
        /// </summary>
        /// <param name="name">the name by path creation of a network of waypoints. A zero name will disable another previously set network.</param>
        /// <returns>TRUE on success.</returns>
        public double path_set(string name)
        {
            double res = 0;

            // Null is rejected before any unmanaged memory is allocated.
            if (name == null)
            {
                throw new Exception("name mustn't be null");
            }

            // The name is copied into unmanaged memory for the native call. That buffer is
            // released right after the call, so the pointer is only valid while path_set runs.
            IntPtr intPtrName = Conversion.getIntPtrForString(name);

            res = Conversion.varToDouble(NativeEngFun.path_set(EngineObjectPointer, intPtrName));
            
            // The result has already been converted into res, so nothing refers to the buffer once
            // it is freed.
            Marshal.FreeHGlobal(intPtrName);

            return res;
        }

        /// <summary>
        /// Completes a new path.
        /// </summary>
        /// <returns>1 when ready; else 0</returns>
        public double path_next()
        {
            // Like the other path methods, this acts on this entity's EngineObjectPointer, not on
            // an entity passed in.
            return Conversion.varToDouble(NativeEngFun.path_next(EngineObjectPointer));
        }

        /// <summary>
        /// Returns the skill data of a waypoint node at an edge. return 0 for empty edge.
        /// </summary>
        /// <param name="node">the number of the waypoint.</param>
        /// <param name="edge">the number of the outgoing edge minus 1.</param>
        /// <param name="skills">the skill values of the edge (aka. PATH_EDGE). Note: You still need to udpate these values with path_calc_edge.</param>
        /// <returns>return 0 for empty edge</returns>
        public double path_getedge(int node, int edge, PATH_EDGE skills)
        {
            // skills is handed to the engine only as a pointer. A null one is refused before any
            // native call.
            if (skills == null)
            {
                throw new Exception("skills mustn't be null");
            }

            return Conversion.varToDouble(NativeEngFun.path_getedge(EngineObjectPointer, Conversion.doubleToVar(node), Conversion.doubleToVar(edge), skills.getIntPtr()));
        }

        #endregion

        #region PhysX

        /// <summary>
        /// Sets the number of iterations for collision processing (default 10). Higher values increase the accuracy in solving constraints in games with many moving actors and joints - but reduce velocity.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="iteration">number of iterations greater or equal to 2 (default 10)</param>
        /// <returns>1</returns>
        public static double pXent_setiterations(ENTITY entity, int iteration)
        {
            // Every static wrapper below checks its required arguments first and throws before
            // calling native code. Because of this, a required object never reaches the engine as
            // a zero pointer.
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }

            // iteration is an int but goes through doubleToVar, the same conversion used for
            // double arguments.
            return Conversion.varToDouble(NativeEngFun.pXent_setiterations(entity.getIntPtr(), Conversion.doubleToVar(iteration)));
        }

        /// <summary>
        /// Sets the skin width of an actor's shape - i.e. the allowed slope for actor/actor colisions. Higher values may reduce physical jittering - but also reduce the accuracy. Default: Offset of the actor's collision mesh/hull.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="width">the skin width of an actors shape in internal units.</param>
        /// <returns>1</returns>
        public static double pXent_setskinwidth(ENTITY entity, int width)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_setskinwidth(entity.getIntPtr(), Conversion.doubleToVar(width)));
        }

        /// <summary>
        /// Sets the 'sleep mode' of an entity to allow or disallow automated deactivation on low activity. By default all actors are put to sleep when activity decreases. Dynamic actors are woken up on collision with other actors, constraints and forces. Kinematic actors only on collision. 
        /// </summary>
        /// <param name="entity">ent pointer to an actor, e.g. 0 for auto-detect on call in ent_create.</param>
        /// <param name="mode">0 = always active 1 = allow sleeping</param>
        /// <returns>1 on success else 0</returns>
        public static double pXent_setsleep(ENTITY entity, int mode)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_setsleep(entity.getIntPtr(), Conversion.doubleToVar(mode)));
        }

        /// <summary>
        /// Registers a collision between entity1 and a particular entity2. From this moment on, the on_crush event for entity1 is called by each collision between both entities - no matter if the event property is set or not. on_crush is NOT automatically called for a general collision setting of physX_level_load.
        /// 
        /// NOTE:
        /// 
        /// Do NOT call pXent_collecthits from the on_event of entity1 to get all collisions (apart from the one on particular entity2). From this time on, the particular flags of physXPEvent, physXPPerson, physXPVehicle, etc., are used again. Call pXent_collecthits from a different entity's on_event (e.g. a weapon's projectile). Then call pXent_gethit for each entity having registered a hit. If the flag EF_TOUCH was set, call the entity's on_event or on_touch function.
        /// </summary>
        /// <param name="entity1">pointer to an actor, e.g. ent_me. Mustn't be 0.</param>
        /// <param name="entity2">pointer of second actor or 0 to clear any collision events.</param>
        /// <param name="collisionEvents">Should be combined by using logical OR '|' e.g. C_NOTIFY_FOUND | C_WAKE_ACTIVE</param>
        /// <returns>1 on success else 0</returns>
        public static double pXent_setcollisionflag(ENTITY entity1, ENTITY entity2, CollisionFlags collisionEvents)
        {
            // Stays IntPtr.Zero unless entity2 is given.
            IntPtr entPtr2 = IntPtr.Zero;

            if (entity1 == null)
            {
                throw new Exception("entity1 mustn't be null!");
            }
            // entity2 is optional. A null entity2 is passed as IntPtr.Zero, which the summary
            // describes as clearing collision events for entity1.
            if (entity2 != null)
            {
                entPtr2 = entity2.getIntPtr();
            }

            // The flag enum is cast to int, so flags combined with '|' arrive as one value. For
            // example, flags with values 1 and 4 arrive as 5.
            return Conversion.varToDouble(NativeEngFun.pXent_setcollisionflag(entity1.getIntPtr(), entPtr2, Conversion.doubleToVar((int)collisionEvents)));
        }

        /// <summary>
        /// Removes a particular shape of an actor (only for advanced use of PhysX).
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="shape_number">number of the shape to remove (aka. index)</param>
        /// <returns>1 on success else 0</returns>
        public static double pXent_removeshape(ENTITY entity, int shape_number)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_removeshape(entity.getIntPtr(), Conversion.doubleToVar(shape_number)));
        }

        /// <summary>
        /// Adds a primitive shape 'of pX_cube type' to an actor, i.e. if it's mesh has the proper flag. Useful to create more complex, but still convex, entities from simple shapes.
        /// 
        /// Use flag HARD_MESH in ent_create mode for this functions to work, i.e. call it in the on_event, since mesh flags are lost when an ent is loaded (if no physX_ent is used). Flags of mesh: floor, wall and obstacle are ignored. You may call pXent_addshape on the same entity multiple times for each shape. But most important: You cannot call pXent_settype if an additional shape exists.
        /// </summary>
        /// <param name="entity1">ent pointer to an actor</param>
        /// <param name="entity2">ent pointer of other actor contributing its shape (or its child's bounding box) or 0 for self.</param>
        /// <param name="hullType">hull shape of an entity as generated by addshape. HULL_BOX by default, use any of pX_cube, pX_sphere, pX_capsule, pX_cyllinder or pX_plane.</param>
        /// <returns>returns the index of the new shape</returns>
        public static double pXent_addshape(ENTITY entity1, ENTITY entity2, HullType hullType)
        {
            // Stays IntPtr.Zero unless entity2 is given.
            IntPtr entPtr2 = IntPtr.Zero;

            if (entity1 == null)
            {
                throw new Exception("entity1 mustn't be null!");
            }
            // A null entity2 is passed as IntPtr.Zero, which the parameter docs describe as using
            // the actor itself.
            if (entity2 != null)
            {
                entPtr2 = entity2.getIntPtr();
            }

            // The hull enum is passed as its integer value converted to var.
            return Conversion.varToDouble(NativeEngFun.pXent_addshape(entity1.getIntPtr(), entPtr2, Conversion.doubleToVar((int)hullType)));
        }

        /// <summary>
        /// Sets the linear velocity of an actor. If the actor is static or inactive, no changes are made. If the actor contains multiple shapes, the speed will be applied to all of them. May be exchanged with pXent_setvelocity in order to optimize game architecture.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="speed">pointer to a (linear) velocity vector given in (default Physx-Units / sec?!).</param>
        /// <returns>1</returns>
        public static double pXent_setvelocity(ENTITY entity, Vector speed)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (speed == null)
            {
                throw new Exception("speed mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_setvelocity(entity.getIntPtr(), speed.getIntPtr()));
        }

        /// <summary>
        /// Sets the world position of an actor. If the actor contains multiple shapes, the actors origin will be moved. You may use V_ZERO as position to keep the former value.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="pos">pointer to position vector to be set</param>
        /// <returns>1 on success, else 0</returns>
        public static double pXent_setposition(ENTITY entity, Vector pos)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (pos == null)
            {
                throw new Exception("pos mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_setposition(entity.getIntPtr(), pos.getIntPtr()));
        }

        /// <summary>
        /// Sets the angular velocity of an actor. This adds a torque to the entitys rotation, i.e. spinning. If the actor is static or inactive, no changes are made. If the actor contains multiple shapes, the angular velocity will be applied to all of them. May be exchanged with pXent_setangvelocity in order to optimize game architecture.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="speed">pointer to a angular velocity pointing in the axis to be rotated</param>
        /// <returns>1</returns>
        public static double pXent_setangvelocity(ENTITY entity, Vector speed)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (speed == null)
            {
                throw new Exception("speed mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_setangvelocity(entity.getIntPtr(), speed.getIntPtr()));
        }

        /// <summary>
        /// Updates vAbsAngle to match the rotation of entity now being vRelAngle from now on. Useful to keep AI and/or a visible model (which should be rotated within the level editor) synchronus with an entity type actor.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="vRelAngle">pointer to new angles after a pX_character move or an entity is rendered in before the PhysX step (new pose).</param>
        /// <param name="vAbsAngle">pointer to variable which contains the former absolute angles (old pose).</param>
        /// <returns>1</returns>
        public static double pXent_rotate(ENTITY entity, Angle vRelAngle, Angle vAbsAngle)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (vRelAngle == null)
            {
                throw new Exception("vRelAngle mustn't be null!");
            }
            if (vAbsAngle == null)
            {
                throw new Exception("vAbsAngle mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_rotate(entity.getIntPtr(), vRelAngle.getIntPtr(), vAbsAngle.getIntPtr()));
        }

        /// <summary>
        /// Moves an actor in world coordinates by a given vector, or updates the actors world coordinates now being vMove from now on.
        /// 
        /// NOTE: Far better to simulate movement with 'setvelocity' - or - 'addforce_global'. Moving and rotating or scaling an actor will produce wrong contact points and forces.
        /// 
        /// IMPORTANT: This is for advanced use only. Applies to type PH_KINEMATIC and PH_STATIC. If contains multiple shapes, position of first shape will be set, all others are updated accordingly.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="vMove">pointer to vector containing to add to the current position</param>
        /// <param name="aRotate">pointer to angle for slope noise reduction during movement. Noise occures e.g. if forward speed = sqrt(3) between two floors having a slope of 1 : 2</param>
        /// <returns>1</returns>
        public static double pXent_moveglobal(ENTITY entity, Vector vMove, Angle aRotate)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (vMove == null)
            {
                throw new Exception("vMove mustn't be null!");
            }
            if (aRotate == null)
            {
                throw new Exception("aRotate mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_moveglobal(entity.getIntPtr(), vMove.getIntPtr(), aRotate.getIntPtr()));
        }

        /// <summary>
        /// Moves a particular shape 'shape_number' of an actor in local coordinates by a given vector, or updates the local position of that shape to vMove.
        /// 
        /// NOTE: Far better to simulate movement with 'setvelocity' - or - 'addforce_global'. Moving and rotating or scaling an actor will produce wrong contact points and forces.
        /// 
        /// IMPORTANT: This is for advanced use only. Applies to type PH_KINEMATIC and PH_STATIC. If contains multiple shapes, position of first shape will be set, all others are updated accordingly.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="shape_number">number of shape within entity.</param>
        /// <param name="vMove">pointer to vector containing relative local new position of the actor</param>
        /// <param name="aRotate">pointer to angle for slope noise reduction during movement. Noise occures e.g. if forward speed = sqrt(3) between two floors having a slope of 1 : 2 NOTE: Matrix is NOT Alice compatible (though accessible as 'a' vector) and values are given in radians!</param>
        /// <returns>1 on success; 0 if value cannot be set (e.g. for dynamic actors)</returns>
        public static double pXent_movelocal(ENTITY entity, double shape_number, Vector vMove, Angle aRotate)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (vMove == null)
            {
                throw new Exception("vMove mustn't be null!");
            }
            if (aRotate == null)
            {
                throw new Exception("aRotate mustn't be null!");
            }

            // shape_number is a double here, while pXent_removeshape takes an int. Both reach the
            // engine through doubleToVar.
            return Conversion.varToDouble(NativeEngFun.pXent_movelocal(entity.getIntPtr(), Conversion.doubleToVar(shape_number), vMove.getIntPtr(), aRotate.getIntPtr()));
        }

        /// <summary>
        /// Gets/sets physical properties of an actors material. Currently lacking anisotropic movement (Anisotropic is an array (3/3/1) but can currently only be set to 0) floating point multipliers.
        /// </summary>
        /// <param name="entity">ent pointer to an actor, e.g. ent_me.</param>
        /// <param name="standard">standard physical properties of an object (see format details below.</param>
        /// <param name="frictionV">Pointer to a vector containing on vector x - dynamic friction. , y - static friction. and z - friction combine mode - the latter is ignored in this version of physX.</param>
        /// <param name="anisotropic">Floating point multipliers for x - dynamic friction. , y - static friction. and z - restitution or Null for no update.</param>
        /// <returns>1 on success; else 0</returns>
        public static double pXent_setmaterial(ENTITY entity, Vector standard, Vector frictionV, Vector anisotropic)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (standard == null)
            {
                throw new Exception("standard mustn't be null!");
            }
            if (frictionV == null)
            {
                throw new Exception("frictionV mustn't be null!");
            }
            if (anisotropic == null)
            {
                throw new Exception("anisotropic mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_setmaterial(entity.getIntPtr(), standard.getIntPtr(), frictionV.getIntPtr(), anisotropic.getIntPtr()));
        }

        /// <summary>
        /// Adds an explosion force at the position of an entity. The force is reduced by the inverse square distance (1/r²) to the centre of the entity.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="vPos">vec_local position where force shall be applied; may be null</param>
        /// <param name="force">Value of the explosion force (wind!). The force is calculated as physXExplosionForce*pow(mass,0.75)*dim.x. Sample values are given in physX.h. Just declare a define with any value.</param>
        /// <param name="radius">absolute range of the explosion in internal units. Specify up to which distance an entity is caught by the explosion. The force is reduced by dist^2/r^2.</param>
        /// <returns>1 on success; else 0</returns>
        public static double pXent_addexplosion(ENTITY entity, Vector vPos, double force, double radius)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (vPos == null)
            {
                throw new Exception("vPos mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_addexplosion(entity.getIntPtr(), vPos.getIntPtr(), Conversion.doubleToVar(force), Conversion.doubleToVar(radius)));
        }

        /// <summary>
        /// Moves the player position in steps of size 'vDist' and angle 'aRot' (slope noise reduction), and keeps track of all surface contacts. This is a replacement for pXent_moveglobal, but doesn't automatically move the character position. This is to be called in the on_frame section for a character controller entity.
        /// </summary>
        /// <param name="entity">ent pointer to a controller entity.</param>
        /// <param name="vDist">pointer to vector containing to add to the current position.</param>
        /// <param name="aRot">pointer to angle for slope noise reduction during movement. Noise occurs e.g. if forward speed = sqrt(3) between two floors having a slope of 1 : 2.</param>
        /// <param name="mode">calculation mode (0=default).</param>
        /// <returns>1 on success; else 0</returns>
        public static double pXent_movechar(ENTITY entity, Vector vDist, Angle aRot, double mode)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (vDist == null)
            {
                throw new Exception("vDist mustn't be null!");
            }
            if (aRot == null)
            {
                throw new Exception("aRot mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_movechar(entity.getIntPtr(), vDist.getIntPtr(), aRot.getIntPtr(), Conversion.doubleToVar(mode)));
        }

        /// <summary>
        /// Attaches an articulated actor constraint (joint) to the given entity with given motion properties and an optional drive. If the entity has a limit (set with setlimit), limitMotion should be set accordingly. When specifying a drive, the motionX parameters of limitMotion have to be set to Locked.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="jointMotion">pointer to JOINT_MOTION</param>
        /// <param name="jointDrive">pointer to JOINT_DRIVE (may be 0)</param>
        /// <returns>pointer to joint if connection is correct else 0</returns>
        public static IntPtr pXcon_set6djoint(ENTITY entity, JOINT_MOTION jointMotion, JOINT_DRIVE jointDrive)
        {
            IntPtr entPtr2 = IntPtr.Zero;

            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (jointMotion == null)
            {
                throw new Exception("jointMotion mustn't be null!");
            }
            if (jointDrive != null)
            {
                throw new Exception("jointDrive may only be null!");
            }

            return NativeEngFun.pXcon_set6djoint(entity.getIntPtr(), jointMotion.getIntPtr(), entPtr2);
        }

        /// <summary>
        /// Returns position of a constraint, i.e. the world position of a 6D joint. point.x must be -2 for the function call.
        /// </summary>
        /// <param name="entity">entity to get anchor point from.</param>
        /// <param name="point">Pointer to a vector. vec.x has to be set to a value smaller than -1 (e.g. -2) and will be set to the joint position, or to -1 if the achor point cannot be found. vec.y and vec.z are not used or altered.</param>
        /// <returns></returns>
        public static double pXcon_getanchorpoint(ENTITY entity, Vector point)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (point == null)
            {
                throw new Exception("point mustn't be null!");
            }

            // point is passed as given. The x preset that the summary asks for has to be done by
            // the caller, because this wrapper does not set it.
            return Conversion.varToDouble(NativeEngFun.pXcon_getanchorpoint(entity.getIntPtr(), point.getIntPtr()));
        }

        /// <summary>
        /// Casts a ray from the given entity in a given direction, and returns the entity hit by the ray. Call pX_raycast_vector or pXent_raycast_vector to retrieve Hit vector.
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="dir"></param>
        /// <param name="shapesType"></param>
        /// <param name="hitflag"></param>
        /// <returns></returns>
        public static ENTITY pXent_raycast_entity(ENTITY entity, Vector dir, ShapesType shapesType, HitFlagsEntity hitflag)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (dir == null)
            {
                throw new Exception("dir mustn't be null!");
            }

            // The same native pXent_raycast call backs both pXent_raycast_vector overloads. Only
            // the type of the hit flag enum differs, and it decides how the returned value is
            // wrapped; here it becomes an ENTITY.
            return ENTITY.createFromPointer(NativeEngFun.pXent_raycast(entity.getIntPtr(), dir.getIntPtr(), Conversion.doubleToVar((int)shapesType), Conversion.doubleToVar((int)hitflag)));
        }

        /// <summary>
        /// Casts a ray from the given entity in a given direction, and returns the entity hit by the ray. Call pX_raycast_vector or pXent_raycast_vector to retrieve Hit vector. This overload gets the Hit value as Vector type.
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="dir"></param>
        /// <param name="shapesType"></param>
        /// <param name="hitflag"></param>
        /// <returns></returns>
        public static Vector pXent_raycast_vector(ENTITY entity, Vector dir, ShapesType shapesType, HitFlagsVector hitflag)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (dir == null)
            {
                throw new Exception("dir mustn't be null!");
            }

            // Here the same native return value is wrapped as a Vector.
            return Vector.createFromPointer(NativeEngFun.pXent_raycast(entity.getIntPtr(), dir.getIntPtr(), Conversion.doubleToVar((int)shapesType), Conversion.doubleToVar((int)hitflag)));           
        }

        /// <summary>
        /// Casts a ray from the given entity in a given direction, and returns the entity hit by the ray. Call pX_raycast_vector or pXent_raycast_vector to retrieve Hit vector. This overload gets the Hit value as Var type.
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="dir"></param>
        /// <param name="shapesType"></param>
        /// <param name="hitflag"></param>
        /// <returns></returns>
        public static double pXent_raycast_vector(ENTITY entity, Vector dir, ShapesType shapesType, HitFlagsVar hitflag)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (dir == null)
            {
                throw new Exception("dir mustn't be null!");
            }

            return Conversion.varToDouble((int)NativeEngFun.pXent_raycast(entity.getIntPtr(), dir.getIntPtr(), Conversion.doubleToVar((int)shapesType), Conversion.doubleToVar((int)hitflag)));
        }

        /// <summary>
        /// Sets an actor to kinematic (1). If an actors type (PH_NONE, PH_DYNAMIC, PH_STATIC) is changed, it's defaults will be lost. The actor will automatically reset to it's intern parameters and may fall without a new call to pXent_set(type, hull).
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="active">kinematic flag to be set. 1 is kinematics and 0 is dynamics.</param>
        /// <returns>1</returns>
        public static double pXent_kinematic(ENTITY entity, int active)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_kinematic(entity.getIntPtr(), Conversion.doubleToVar(active)));
        }
        
        /// <summary>
        /// Connects a ray to a mouse click on screen. The ray must be projected into the screen with a dot_pan = 0 and dot_tilt = 0 to generate mouse aiming. If v(top.pos) -> v(up) then a parked camera additionally requires v(target) -> v(top.pos) and v(panhandle.local) to be equal to vecZero! Instead use a second camera e.g. cam_ray that is not for rendering the scene apart from the PhysX debugger.
        /// </summary>
        /// <returns>returns pointer to a picked entity or 0</returns>
        public static double pX_pick()
        {
            return Conversion.varToDouble(NativeEngFun.pX_pick());
        }

        /// <summary>
        /// Sets gravity to uniform or different for each axis. May e.g. be used to fake helium. By default Earth's gravity is UNIT(-981,PH_UNITS).
        /// </summary>
        /// <param name="gravity">gravity to be set (Y way downwards), pointer to vector or 0 for default.</param>
        /// <returns>1 on success else 0.</returns>
        public static double pX_setgravity(Vector gravity)
        {
            if (gravity == null)
            {
                throw new Exception("gravity mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pX_setgravity(gravity.getIntPtr()));
        }

        /// <summary>
        /// Sets the threshold velocity for deactivating actors. Currently only available for pX_sleepOff or pX_sleepDefault. If this method is not invoked, defaults to sqrt( 81/4 ) N for both linear and angular velocity threshold.
        /// </summary>
        /// <param name="SleepLinearVel">threshold used for sleeping. Please set to 0 or to the size of 10 to 20 times of the rigid body model.</param>
        /// <param name="SleepAngularVel">threshold used for sleeping. Please set to 0 or to the size of 10 to 20 times of the rigid body model.</param>
        /// <returns>1 on success else 0.</returns>
        public static double pX_setautodisable(double SleepLinearVel, double SleepAngularVel)
        {
            // No argument checks: both thresholds go to the engine as given, independently of each
            // other.
            return Conversion.varToDouble(NativeEngFun.pX_setautodisable(Conversion.doubleToVar(SleepLinearVel), Conversion.doubleToVar(SleepAngularVel)));
        }

        /// <summary>
        /// Sets a type, e.g. pX_static, as well as (overloads existing hull or prior created ones) a new hull. If the actor contains meshes, the parameter 'hull' uses information of the mesh flags. If the actor contains multiple shapes, type and hull will be set to all of them.
        /// </summary>
        /// <param name="entity">ent pointer to an actor, e.g. ent_me. If NULL, entity needs to be passed to pXent_create.</param>
        /// <param name="type">desired type as listed in enum pX_static</param>
        /// <param name="hull">desired hull shape as listed in enum pX_box.</param>
        /// <returns>1 on success else 0.</returns>
        public static double pXent_settype(ENTITY entity, EntityType type, EntityHull hull)
        {
            // Stays IntPtr.Zero unless an entity is given.
            IntPtr entPtr= IntPtr.Zero;

            // Unlike most wrappers here, a null entity is allowed and is passed as IntPtr.Zero.
            if (entity != null)
            {
                entPtr = entity.getIntPtr();
            }

            return Conversion.varToDouble(NativeEngFun.pXent_settype(entPtr, Conversion.doubleToVar((int)type), Conversion.doubleToVar((int)hull)));
        }

        /// <summary>
        /// Adds a force to an actors gravity center. This is best used to stop or slow down a dynamic object on one impact originating from one point. For adding multiple forces, see pXent_addforcelocal.
        /// </summary>
        /// <param name="entity">ent pointer to an actor.</param>
        /// <param name="vForce">pointer to vector or direction of force. The length of the vector will be used to change the absolute force.</param>
        /// <returns>1 on success else 0.</returns>
        public static double pXent_addforcecentral(ENTITY entity, Vector vForce)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (vForce == null)
            {
                throw new Exception("vForce mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_addforcecentral(entity.getIntPtr(), vForce.getIntPtr()));
        }

        /// <summary>
        /// Adds a force at a given world position.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="vForce">pointer to vector or direction of force. The length of the vector will be used to change the absolute force.</param>
        /// <param name="vPos">pointer to global position of the force attacking point.</param>
        /// <returns></returns>
        public static double pXent_addforceglobal(ENTITY entity, Vector vForce, Vector vPos)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (vForce == null)
            {
                throw new Exception("vForce mustn't be null!");
            }
            if (vPos == null)
            {
                throw new Exception("vPos mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_addforceglobal(entity.getIntPtr(), vForce.getIntPtr(), vPos.getIntPtr()));
        }

        /// <summary>
        /// Adds a force at a given local position.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="vForce">pointer to vector or direction of force. The length of the vector will be used to change the absolute force.</param>
        /// <param name="vPos">pointer to local position of the force attacking point relative to the actor's collision box.</param>
        /// <returns>1 on success else 0.</returns>
        public static double pXent_addforcelocal(ENTITY entity, Vector vForce, Vector vPos)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (vForce == null)
            {
                throw new Exception("vForce mustn't be null!");
            }
            if (vPos == null)
            {
                throw new Exception("vPos mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_addforcelocal(entity.getIntPtr(), vForce.getIntPtr(), vPos.getIntPtr()));
        }

        /// <summary>
        /// Adds a velocity change.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="speed">pointer to a (linear) velocity vector given in (default Physx-Units / sec?!).</param>
        /// <returns>1 on success</returns>
        public static double pXent_addvelcentral(ENTITY entity, Vector speed)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (speed == null)
            {
                throw new Exception("speed mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_addvelcentral(entity.getIntPtr(), speed.getIntPtr()));
        }

        /// <summary>
        /// Adds torque (spinning power) still world coordinates. See also pXent_addforcelocal.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="vecTorque">pointer to a (angular) velocity vector in world coordinates</param>
        /// <returns>1 on success else 0.</returns>
        public static double pXent_addtorqueglobal(ENTITY entity, Vector vecTorque)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (vecTorque == null)
            {
                throw new Exception("vecTorque mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_addtorqueglobal(entity.getIntPtr(), vecTorque.getIntPtr()));
        }

        /// <summary>
        /// Adds torque (spinning power) still local coordinates. See also pXent_addforcelocal.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="vecTorque">pointer to a (angular) velocity vector in local coordinates</param>
        /// <returns></returns>
        public static double pXent_addtorquelocal(ENTITY entity, Vector vecTorque)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (vecTorque == null)
            {
                throw new Exception("vecTorque mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_addtorquelocal(entity.getIntPtr(), vecTorque.getIntPtr()));
        }

        /// <summary>
        /// Returns the angular velocity of an actor. In the current alpha version this only works for not deactived (sleeping) actors.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="OutVelocity">pointer to vector where current angular velocity of the actor will be returned.</param>
        /// <returns>1 on success else 0.</returns>
        public static double pXent_getangvelocity(ENTITY entity, Vector OutVelocity)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (OutVelocity == null)
            {
                throw new Exception("OutVelocity mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_getangvelocity(entity.getIntPtr(), OutVelocity.getIntPtr()));
        }

        /// <summary>
        /// Returns the velocity of an actor. Works only for non-0m/s actors, or for any actor under PhysX 2.7 or newer. In PhysX 2.8 or newer use PxRigidBody getLinearMomentum.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="OutVelocity">pointer to vector where the velocity of the actor will be returned.</param>
        /// <param name="PointLocal">null or relative local position to get the velocity from a specific point - or - IN PhysX 2.7/2.8 pointer to a variable, which will contain the body's wakeup counter (0=sleeping)</param>
        /// <returns>1 on success else 0.</returns>
        public static double pXent_getvelocity(ENTITY entity, Vector OutVelocity, Vector PointLocal)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (OutVelocity == null)
            {
                throw new Exception("OutVelocity mustn't be null!");
            }
            if (PointLocal == null)
            {
                throw new Exception("PointLocal mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_getvelocity(entity.getIntPtr(), OutVelocity.getIntPtr(), PointLocal.getIntPtr()));
        }

        /// <summary>
        /// Sets PxRigidDynamicFlag::eENABLE_CCD on an actor. Min value 0.05 default 100.0.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="maxangular">maximum angular speed before correction (Limiting value is 7).</param>
        /// <returns></returns>
        public static double pXent_setmaxspeed(ENTITY entity, double maxangular)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_setmaxspeed(entity.getIntPtr(), Conversion.doubleToVar(maxangular)));
        }

        /// <summary>
        /// Overrides the mass, inertia and mass-offset computed for the actor. This method sets the mass inertia and mass offset in combination with the density properties of PhysX.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="mass">mass of the actor gt 0</param>
        /// <returns>1 on success else 0.</returns>
        public static double pXent_setmass(ENTITY entity, double mass)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_setmass(entity.getIntPtr(), Conversion.doubleToVar(mass)));
        }

        /// <summary>
        /// Gets the mass of actor. This method retrieves the mass of an actor.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <returns>mass of the actor gt 0 else 0 on error.</returns>
        public static double pXent_getmass(ENTITY entity)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_getmass(entity.getIntPtr()));
        }

        /// <summary>
        /// Sets the mass-offset and mass-inertia of an actor.
        /// 
        /// IMPORTANT: Better use pXent_setmass for the best results.This method sets the mass-offset and mass-inertia of an actor to the given values - so it cannot be used in combination with computed density properties of PhysX (see below).
        /// 
        /// Default: This method computes mass-offset and mass-inertia for the actor if the PhysX flag 'PxBodyFlag::eLOCK_ANGULAR_Z' is set, which is the case by any pXent_set type specified accordingly. If the density node has been changed, or there are multiple hulls of unequal size, this method will produce wrong inertia values for dynamic actors. In certain cases also if the collision hull is completely different from the visible shape, since PhysX computes the mass offset precisely from collision geometry volume weight. If computed values don't work as expexted, it's better to use pXent_setmass. If contains multiple shapes, properties are only for actor - not shape
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="vOffset">null for no offset to translate mass-center to local position Actor.offset + vOffset, or pointer to vector containing local position of mass-center</param>
        /// <param name="vInertia">null for no change to the inertia diagonal (default value is1,1,1 which is 0,0,0 in alpha of ACTIO outside edit mode) or pointer to vector containing new mass-inertia</param>
        /// <returns>1 on success else 0.</returns>
        public static double pXent_setmassoffset(ENTITY entity, Vector vOffset, Vector vInertia)
        {
            // Both pointers stay IntPtr.Zero unless the matching vector is given.
            IntPtr vOffsetPtr = IntPtr.Zero;
            IntPtr vInertiaPtr = IntPtr.Zero;

            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            // vOffset and vInertia are optional and independent. A null one is passed as
            // IntPtr.Zero, which the parameter docs describe as no change.
            if (vOffset != null)
            {
                vOffsetPtr = vOffset.getIntPtr();
            }
            if (vInertia != null)
            {
                vInertiaPtr = vInertia.getIntPtr();
            }

            return Conversion.varToDouble(NativeEngFun.pXent_setmassoffset(entity.getIntPtr(), vOffsetPtr, vInertiaPtr));
        }

        /// <summary>
        /// Sets collision detection on/off. This can be done in combination with the visibility flag for fake improvements in speed, but can lead to inconsistent behaviour in the future e.g. if pXent_attach is used (PhysX will stop detecting collisions if an actor is attached to another kinematic actor if the parent reaches a certain speed - like a car)
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="enable"></param>
        /// <returns>1 on success else 0 (0 seems to be never returned)</returns>
        public static double pXent_enable(ENTITY entity, double enable)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_enable(entity.getIntPtr(), Conversion.doubleToVar(enable)));
        }

        /// <summary>
        /// Sets the group ID of an entity. The groupId is an additional value for collision filtering of entities (shapes). Call this method before it's call in the setcollisionFlags method of pXent_setcollisionflag. By default all entities are in group 0. For more complex relations use pXcon_set6djoint.
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="groupId"></param>
        /// <returns>1 on success else 0</returns>
        public static double pXent_setgroup(ENTITY entity, double groupId)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_setgroup(entity.getIntPtr(), Conversion.doubleToVar(groupId)));
        }

        /// <summary>
        /// Sets the damping and friction of an actor, i.e. somehow friction between the same and the surface it transfers across. Don't use for 6d-Joints. If contains multiple shapes, properties are only for actor.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="linear">linear damping for (1)walk, (0.5*)run, (0.3*)2d-slide</param>
        /// <param name="angular">angular damping for rotation (0.05 stops spinning)</param>
        /// <returns>1 on success else 0</returns>
        public static double pXent_setdamping(ENTITY entity, double linear, double angular)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_setdamping(entity.getIntPtr(), Conversion.doubleToVar(linear), Conversion.doubleToVar(angular)));
        }

        /// <summary>
        /// Sets the friction of an actor, i.e. somehow friction between the same and the surface it transfers across. If contains multiple shapes, properties are only for actor.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="friction">friction (higher => lighter) for em.g. car im mud .5, on concrete .02.</param>
        /// <returns>1 on success else 0</returns>
        public static double pXent_setfriction(ENTITY entity, double friction)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_setfriction(entity.getIntPtr(), Conversion.doubleToVar(friction)));
        }

        /// <summary>
        /// Sets the restitution of an actors shapes material. All entity types have equal friction (static, dynamic) and resitution (impulse per change of velocity and gravity) - except a character, which has real valued settings.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="restitution">restitution - might be between <-.9.0..1.0> 0 for smooth, 1 for bouncy, +=bounce or -= up</param>
        /// <returns>1 on success else 0</returns>
        public static double pXent_setelasticity(ENTITY entity, double restitution)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_setelasticity(entity.getIntPtr(), Conversion.doubleToVar(restitution)));
        }

        /// <summary>
        /// Retrieves information about the shape bounds of an actor around its origin. For a mesh hull also call var mesh_bounds to get additional information.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="ShapeNum">1 for actor and 2 bounding box OR type of hull as declared in enum pX_box.</param>
        /// <param name="vecOut">pointer to the vector where the bounds information will be stored.</param>
        /// <returns>1 on success else 0.</returns>
        public static double pXent_getbounds(ENTITY entity, double ShapeNum, Vector vecOut)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (vecOut == null)
            {
                throw new Exception("vecOut mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_getbounds(entity.getIntPtr(), Conversion.doubleToVar(ShapeNum), vecOut.getIntPtr()));
        }

        /// <summary>
        /// Calculates an entity's local position based on a global position vector. Returns 0 if the conversion failed. Useful for physical impacts on character controllers.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="inGlobal">pointer to global position</param>
        /// <param name="outLocal">pointer to local position</param>
        /// <returns>1 on success else 0.</returns>
        public static double pXent_makelocal(ENTITY entity, Vector inGlobal, Vector outLocal)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (inGlobal == null)
            {
                throw new Exception("inGlobal mustn't be null!");
            }
            if (outLocal == null)
            {
                throw new Exception("outLocal mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXent_makelocal(entity.getIntPtr(), inGlobal.getIntPtr(), outLocal.getIntPtr()));
        }

        /// <summary>
        /// Adds a reference point specific to all maximum two related entities. Like attaching two entities, but without using pXent_add. The connection between both parts is more flexible than attaching. May fix totally arbitrary many parts by scripting. No need to use this function if the real PhysX API, e.g. a developer DLL is being used.
        /// </summary>
        /// <param name="constraintType">how to fix the entities</param>
        /// <param name="entity1">ent pointer to an actor, e.g. pX_ent_me</param>
        /// <param name="entity2">ent pointer of second actor pX_ent_me or atleast target for force.</param>
        /// <param name="intern_collision">1 to avoid collisions between both entities.</param>
        /// <returns>1 on success else 0</returns>
        public static double pXcon_add(ConstraintType constraintType, ENTITY entity1, ENTITY entity2, double intern_collision)
        {
            if (entity1 == null)
            {
                throw new Exception("entity1 mustn't be null!");
            }
            if (entity2 == null)
            {
                throw new Exception("entity2 mustn't be null!");
            }
            // Both entities are required here. The constraint enum goes through int, and
            // intern_collision goes through doubleToVar.
            return Conversion.varToDouble(NativeEngFun.pXcon_add(Conversion.doubleToVar((int)constraintType), entity1.getIntPtr(), entity2.getIntPtr(), Conversion.doubleToVar(intern_collision)));
        }

        /// <summary>
        /// Removes the given entity from it's SDK counterpart.
        /// </summary>
        /// <param name="entity">entity to be removed.</param>
        /// <returns>Retruns 1 on success else 0.</returns>
        public static double pXcon_remove(ENTITY entity)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXcon_remove(entity.getIntPtr()));
        }

        /// <summary>
        /// Further functionality arguments for a connection point or joint between two entities (see pXent_add). Takes effect on the next pX_step call. This function only needs to be called if ent_setlimit has not already been used.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="vecParam1">Pointer to a direction vector for x; or NULL to specify a limit setting; or the specific vector x.NZ to specify the type of offset/damping in z; or a joint with vector x.NZ = MINUI (defined in physX.h) to specify the min offset in another vector</param>
        /// <param name="vecParam2">Pointer to a direction vector for y; NULL for default; or the specific vector x.NZ to specify the type of offset/restitution in z; or a joint with vector x.NZ = MINUI (defined in physX.h) to specify the max offset in another vector</param>
        /// <param name="vecParam3">Pointer to a direction vector for z; or NULL to specify default</param>
        /// <returns>1 on success else 0.</returns>
        public static double pXcon_setparams1(ENTITY entity, Vector vecParam1, Vector vecParam2, Vector vecParam3)
        {
            // All three pointers start as IntPtr.Zero and only change for vectors that are given.
            IntPtr vecParam1Ptr = IntPtr.Zero;
            IntPtr vecParam2Ptr = IntPtr.Zero;
            IntPtr vecParam3Ptr = IntPtr.Zero;

            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            // The three parameter vectors are optional and independent. Any null one reaches the
            // engine as IntPtr.Zero.
            if (vecParam1 != null)
            {
                vecParam1Ptr = vecParam1.getIntPtr();
            }
            if (vecParam2 != null)
            {
                vecParam2Ptr = vecParam2.getIntPtr();
            }
            if (vecParam3 != null)
            {
                vecParam3Ptr = vecParam3.getIntPtr();
            }

            return Conversion.varToDouble(NativeEngFun.pXcon_setparams1(entity.getIntPtr(), vecParam1Ptr, vecParam2Ptr, vecParam3Ptr));
        }

        /// <summary>
        /// Further functionality arguments for a connection point or joint between two entities (see ent_attach or 6d-joints). Takes effect on the next pX_step call.
        /// </summary>
        /// <param name="entity">pointer to an actor</param>
        /// <param name="vecParam4">Pointer to a direction vector for x; or NULL to specify a limit setting; or the specific vector x.NZ to specify the type of rotation in z; or a joint with vector x.NZ = MINUI (defined in physX.h) to specify the min rotation in another vector</param>
        /// <param name="vecParam5">Pointer to a direction vector for y; NULL for default; or the specific vector x.NZ to specify the type of rotation in z; or a joint with vector x.NZ = MINUI (defined in physX.h) to specify the max rotation in another vector</param>
        /// <param name="vecParam6">Pointer to a direction vector for z; or NULL to specify default</param>
        /// <returns>1 on success else 0</returns>
        public static double pXcon_setparams2(ENTITY entity, Vector vecParam4, Vector vecParam5, Vector vecParam6)
        {
            // All three pointers start as IntPtr.Zero and only change for vectors that are given.
            IntPtr vecParam4Ptr = IntPtr.Zero;
            IntPtr vecParam5Ptr = IntPtr.Zero;
            IntPtr vecParam6Ptr = IntPtr.Zero;

            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            // As in pXcon_setparams1, each null vector becomes IntPtr.Zero on its own.
            if (vecParam4 != null)
            {
                vecParam4Ptr = vecParam4.getIntPtr();
            }
            if (vecParam5 != null)
            {
                vecParam5Ptr = vecParam5.getIntPtr();
            }
            if (vecParam6 != null)
            {
                vecParam6Ptr = vecParam6.getIntPtr();
            }

            return Conversion.varToDouble(NativeEngFun.pXcon_setparams2(entity.getIntPtr(), vecParam4Ptr, vecParam5Ptr, vecParam6Ptr));
        }

        /// <summary>
        /// Applies motor, steer and brake forces to a wheeled entity (see pXent_setwheel). All parameters work in degrees/sec for angular velocity and centimeter/sec for linear velocity = (currently gt)0 for accelleration values are forwards or leftwheel is faster.
        /// </summary>
        /// <param name="entity">pointer to an actor</param>
        /// <param name="SteerAngle">steer moment > 0 CCW</param>
        /// <param name="MotorTorque">motor torque > 0 CW, < 0 CCW</param>
        /// <param name="BrakeTorque">brake force value >= 0.  E.g. 50 does not stop car pointing downhill</param>
        public static IntPtr pXcon_setwheel(ENTITY entity, double SteerAngle, double MotorTorque, double BrakeTorque)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }

            // The native result is returned as a raw IntPtr, not converted through varToDouble
            // like most methods here.
            return NativeEngFun.pXcon_setwheel(entity.getIntPtr(), Conversion.doubleToVar(SteerAngle), Conversion.doubleToVar(MotorTorque), Conversion.doubleToVar(BrakeTorque));
        }

        /// <summary>
        /// Sets the torque vector of the entities held attachement if connected with one of the physXEJointFlags of the pXEnt. The center point of the attachement will be used for torque calculations in the local coordinate system.
        /// </summary>
        /// <param name="entity">entity pointer to an actor</param>
        /// <param name="parameters">torque vector in local coordinates that will be set or 0 to retrieve current.</param>
        /// <param name="mode">int the physXVMode</param>
        /// <returns>returns vector parameters or vector pointed by parameter parameters or 0 on failure.</returns>
        public static IntPtr pXcon_setmotor(ENTITY entity, Vector parameters, int mode)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (parameters == null)
            {
                throw new Exception("parameters mustn't be null!");
            }

            // The native result is returned as a raw IntPtr, the same as in pXcon_setwheel.
            return NativeEngFun.pXcon_setmotor(entity.getIntPtr(), parameters.getIntPtr(), Conversion.doubleToVar(mode));
        }

        /// <summary>
        /// Returns position of actor.
        /// </summary>
        /// <param name="entity">ent pointer to an actor</param>
        /// <param name="vecOut">pointer to the vector where the actor position will be stored.</param>
        /// <returns>1 on success else 0.</returns>
        public static double pXcon_getposition(ENTITY entity, Vector vecOut)
        {
            if (entity == null)
            {
                throw new Exception("entity mustn't be null!");
            }
            if (vecOut == null)
            {
                throw new Exception("vecOut mustn't be null!");
            }

            return Conversion.varToDouble(NativeEngFun.pXcon_getposition(entity.getIntPtr(), vecOut.getIntPtr()));
        }
        #endregion

        #region wrapping methods

        /// <summary>
        /// Shutdown routine, appended to on_exit by physX_open. It calls physX_run(0) once per
        /// frame until the scene pointer comes back as IntPtr.Zero. If the scene is already zero it
        /// ends at once without stepping.
        /// </summary>
        private static IEnumerable<ScheduleMethod> physX_close()
        {
            //Finish:
            if (NxScene != IntPtr.Zero)
            {
                //Run final simulation
                while (NxScene != IntPtr.Zero)
                {
                    // A zero time step advances no simulation time. The returned pointer replaces
                    // NxScene, and only a zero return ends the loop, so this routine stays alive
                    // until physX_run hands back zero.
                    NxScene = physX_run(0);
                    // Yielding gives control back to the scheduler on each pass, so shutdown is
                    // spread over frames instead of blocking in one call.
                    yield return null;
                }
            }
        }

        /// <summary>
        /// Handler for on_level_load. It does no work and ends on its first step.
        /// </summary>
        private static IEnumerable<ScheduleMethod> physX_level_load()
        {
            yield break;
        }

        /// <summary>
        /// Handler for on_ent_remove. Any joint of the current level that refers to the removed
        /// entity p has that reference reset to IntPtr.Zero, whether it is held in ptr, self or
        /// target. The joint entries themselves stay in the list. This reads
        /// EngVar.level_ent.joints, so a level must be loaded when it runs.
        /// </summary>
        private static IEnumerable<ScheduleMethod> physX_ent_remove(IntPtr p)
        {
            //Remove entity:
            foreach (JOINT jo in EngVar.level_ent.joints)
            {
                // Null entries in the joint list are skipped.
                if (jo != null)
                {
                    // The three checks are independent. A joint whose ptr, self and target all
                    // equal p has every one of them cleared.
                    if (jo.ptr == p)
                    {
                        jo.ptr = IntPtr.Zero;
                    }
                    if (jo.self == p)
                    {
                        // Only fields of existing entries are changed. Nothing is added to or
                        // removed from the list, so the running foreach is not invalidated.
                        EngVar.level_ent.joints[EngVar.level_ent.joints.IndexOf(jo)].self = IntPtr.Zero;
                    }
                    if (jo.target == p)
                    {
                        EngVar.level_ent.joints[EngVar.level_ent.joints.IndexOf(jo)].target = IntPtr.Zero;
                    }
                }
            }

            // Finishes in a single pass and waits on nothing.
            yield break;
        }

        /// <summary>
        /// Main loop, scheduled once by physX_open. It never ends on its own. Each frame it either
        /// steps the scene by time_frame or, while physX_close is active, only waits.
        /// </summary>
        private static IEnumerable<ScheduleMethod> physX_open_loop()
        {
            //Physx main loop:
            while (true)
            {
                // proc_status(physX_close) is nonzero while the shutdown routine is running. In
                // that time the loop stops stepping with time_frame, so only physX_close drives
                // the scene down to zero.
                if (EngFun.proc_status(physX_close) == 0)
                {
                    // Every step reassigns NxScene, so physX_close always tests the pointer from
                    // the latest step.
                    NxScene = physX_run(EngVar.time_frame);
                }
                // The yield runs on every pass, including skipped steps, so the loop waits a frame
                // instead of spinning.
                yield return null;
            }
        }

        /// <summary>
        /// Starts PhysX. The steps run in a fixed order: SDK, then scene, then time and unit
        /// settings, then event handlers and the main loop. It returns true only after all of them
        /// have run. Every early exit returns false before anything is allocated or registered.
        /// </summary>
        public static bool physX_open()
        {
            //Prevent multiple initializtion:
            if (NxPhysicsSDK != IntPtr.Zero)
            {
                // While NxPhysicsSDK is nonzero, a repeated call returns false without an error
                // message. It also registers no handlers and no loop a second time, so
                // physX_close, physX_level_load, physX_ent_remove and physX_open_loop are each
                // attached only once.
                return false;
            }

            // Engine versions below 8 are refused with an error message. Nothing has been
            // allocated at this point.
            if (EngVar.version < 8)
            {
                EngFun.error("PhysX only supported in A8!");
                return false;
            }

            // PhysX has to be opened while EngVar.level_ent is still null. Once a level is loaded,
            // this call fails with an error and changes nothing.
            if (EngVar.level_ent != null)
            {
                EngFun.error("Open PhysX before loading level!");
                return false;
            }

            //Allocate physx physics
            NxPhysicsSDK = physX_load();

            //Allocate scene physics
            NxScene = physX_run(0);

            //Set additional time parameters
            pX_setsteprate(60, 8, TimeStepMethod.NX_TIMESTEP_FIXED);
            // Together with the step-rate call just above, this runs after the scene pointer
            // exists and before the main loop is scheduled.
            pX_setunit(0);

            //Add event wrappers:
            EngVar.on_exit.Events.AddLast(physX_close);
            // Each handler is appended to the end of its event's list. The guard at the top of
            // this method keeps them from being appended twice.
            EngVar.on_level_load.Events.AddLast(physX_level_load);
            EngVar.on_ent_remove.Events.AddLast(physX_ent_remove);

            //Add main loop:
            Scheduler.AddEventVoid(physX_open_loop);

            // Reached only when every allocation and registration above has been done.
            return true;
        }

        #endregion
    }
}
