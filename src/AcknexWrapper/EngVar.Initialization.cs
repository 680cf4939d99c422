/*
 * Binds the static EngVar members to one native block laid out as NativeENGINE_VARS, given that
 * block's base address. initializePointers stores the base, then computes the absolute address of
 * each named field by adding the offset Marshal.OffsetOf reports to the base, and keeps each
 * address in a static field of the partial class. Once the addresses exist, it wraps the callback
 * slots among them in Scheduler.NativeEventHandler objects, each typed with the delegate type used
 * for that slot. Last, it registers standardOnCloseFunction on on_close. All address assignments
 * must run before handler construction, because the handlers are built from those address fields,
 * and every field-name string must match NativeENGINE_VARS exactly or the call throws partway
 * through.
 */
using System;
using System.Runtime.InteropServices;
using AcknexWrapper.Native;

namespace AcknexWrapper
{
    public static partial class EngVar
    {
        #region Initialization

        /// <summary>
        /// Expects engVarPointer to be the base of native memory laid out the way NativeENGINE_VARS
        /// is marshaled; nothing here checks that. Every stored address is valid only while that
        /// block stays at the same place, so the block has to outlive all use of these pointers and
        /// handlers. A zero base is not rejected: each field address then equals its bare offset,
        /// so an offset of 24 gives the address 24. Calling the method again rebases every address
        /// below onto the new block and replaces every handler with a new object.
        /// </summary>
        private static void initializePointers(IntPtr engVarPointer)
        {
            // The parameter has the same name as the static field, so the class qualifier is what
            // makes this a store into the field. Without it, the line would assign the parameter
            // to itself and the field would keep its previous value. Every line below reads the
            // parameter, which holds the same value.
            EngVar.engVarPointer = engVarPointer;

            // Each address is the base plus the field's offset. Marshal.OffsetOf returns the named
            // field's offset as an IntPtr, ToInt32 turns it into an int, and the IntPtr-plus-int
            // operator yields a new address without changing the base. Worked through: with a base
            // of 0x2000 and a reported offset of 0, versionPointer is 0x2000; had the offset been
            // 8, it would be 0x2008.
            versionPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "version").ToInt32();
            // Each assignment looks up its own field by name and uses no earlier result. Their
            // order here therefore does not have to follow the field order inside
            // NativeENGINE_VARS. A pointer field with no line in this method keeps whatever it
            // held before, which is IntPtr.Zero for a static field never assigned.
            editionPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "edition").ToInt32();
            compatibilityPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "compatibility").ToInt32();
            logoPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "logo").ToInt32();
            nexusPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "nexus").ToInt32();
            // The string is the field's name in NativeENGINE_VARS, not the name of the pointer
            // field it fills; here "event_type" feeds eventTypePointer. Renaming either side means
            // checking the other by hand, because only the string takes part in the lookup.
            eventTypePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "event_type").ToInt32();
            warnLevelPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "warn_level").ToInt32();
            freezeModePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "freeze_mode").ToInt32();
            debugModePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "debug_mode").ToInt32();
            debugExternalPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "debug_external").ToInt32();
            // The names are plain strings, so the compiler cannot check them against
            // NativeENGINE_VARS. A misspelt or removed field makes Marshal.OffsetOf throw
            // ArgumentException at run time. The method then stops at that line: pointer fields
            // assigned earlier in this call already hold new addresses, later ones keep their
            // previous values, and none of the event handlers further down are created.
            lastErrorPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "last_error").ToInt32();
            runModePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "run_mode").ToInt32();
            patchPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "patch").ToInt32();
            resultPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "result").ToInt32();
            maxNexusPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "max_nexus").ToInt32();
            diagModePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "diag_mode").ToInt32();
            recordModePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "record_mode").ToInt32();
            // Marshal.OffsetOf reports the offset in the marshaled, unmanaged form of the struct,
            // which is the form the native block has. That can differ from where the managed
            // runtime keeps the same field. The result is right only while NativeENGINE_VARS
            // declares the same fields, types and packing as the native block; any difference
            // shifts the offsets.
            timeStepPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "time_step").ToInt32();
            timeFactorPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "time_factor").ToInt32();
            timeSmoothPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "time_smooth").ToInt32();
            timeFramePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "time_frame").ToInt32();
            // What is stored is an address, not a copy of the value. Anything that later reads
            // through totalTicksPointer sees the value in native memory at the moment of that
            // read, so a value changed in the block shows up without this method running again.
            totalTicksPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "total_ticks").ToInt32();
            totalSecsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "total_secs").ToInt32();
            totalFramesPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "total_frames").ToInt32();
            fpsMaxPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "fps_max").ToInt32();
            fpsMinPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "fps_min").ToInt32();
            fpsLockPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "fps_lock").ToInt32();
            timeActionsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "time_actions").ToInt32();
            timeLevelPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "time_level").ToInt32();
            timeEntitiesPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "time_entities").ToInt32();
            timeEffectsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "time_effects").ToInt32();
            timePFuncsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "time_pfuncs").ToInt32();
            timePortalsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "time_portals").ToInt32();
            timeSkyPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "time_sky").ToInt32();
            timeClientPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "time_client").ToInt32();
            timeServerPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "time_server").ToInt32();
            timePanelsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "time_panels").ToInt32();
            timeUpdatePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "time_update").ToInt32();
            timePhysicsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "time_physics").ToInt32();
            timeIdlePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "time_idle").ToInt32();
            timeDrawPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "time_draw").ToInt32();
            // The sys_ fields follow the same pattern. Every line repeats
            // typeof(NativeENGINE_VARS) and makes a fresh Marshal.OffsetOf call, and no offset is
            // cached. The full set of lookups is therefore paid again on every call of this
            // method.
            sysSecondsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "sys_seconds").ToInt32();
            sysMinutesPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "sys_minutes").ToInt32();
            sysHoursPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "sys_hours").ToInt32();
            sysDayPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "sys_day").ToInt32();
            sysMonthPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "sys_month").ToInt32();
            sysYearPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "sys_year").ToInt32();
            sysDowPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "sys_dow").ToInt32();
            sysDoyPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "sys_doy").ToInt32();
            sysMemoryPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "sys_memory").ToInt32();
            sysWinVersionPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "sys_winversion").ToInt32();
            // The joystick fields resolve one by one like the rest. If NativeENGINE_VARS declared
            // an earlier field with the wrong size, every offset after it would move by the same
            // amount, apart from alignment padding. For example, a field declared 4 bytes too
            // short puts each later address 4 bytes before its real slot, while the addresses
            // before it stay correct.
            enableJoystickPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "enable_joystick").ToInt32();
            numJoysticksPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "num_joysticks").ToInt32();
            joyForcePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy_force").ToInt32();
            joyRawPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy_raw").ToInt32();
            joyRotPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy_rot").ToInt32();
            joyHatPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy_hat").ToInt32();
            // The joy2_ fields parallel the joy_ fields just above, each with its own string and
            // its own pointer field. Exchanging a string between the two sets would make a pointer
            // from one set address the other set's slot, and no error would be raised.
            joy2RawPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy2_raw").ToInt32();
            joy2RotPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy2_rot").ToInt32();
            joy2HatPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy2_hat").ToInt32();
            joyButtonsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy_buttons").ToInt32();
            joy2ButtonsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy2_buttons").ToInt32();
            // The mouse_ fields start here. Pointer names drop the underscores and capitalise each
            // word, so "mouse_pos3d" fills mousePos3DPointer. The capitalisation of the managed
            // pointer field has no effect; only the string must match the struct.
            enableMousePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "enable_mouse").ToInt32();
            mouseModePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mouse_mode").ToInt32();
            mouseForcePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mouse_force").ToInt32();
            mousePosPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mouse_pos").ToInt32();
            mouseSpotPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mouse_spot").ToInt32();
            mousePointerPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mouse_pointer").ToInt32();
            mouseRangePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mouse_range").ToInt32();
            mouseTimePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mouse_time").ToInt32();
            mouseMovingPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mouse_moving").ToInt32();
            mouseCalmPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mouse_calm").ToInt32();
            mouseSyncPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mouse_sync").ToInt32();
            mouseValidPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mouse_valid").ToInt32();
            // "mickey" is looked up by that exact name in NativeENGINE_VARS, and its pointer is
            // computed no differently from the prefixed mouse fields around it.
            mickeyPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mickey").ToInt32();
            mouseCursorPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mouse_cursor").ToInt32();
            mousePos3DPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mouse_pos3d").ToInt32();
            mouseDir3DPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mouse_dir3d").ToInt32();
            // These keyboard fields, from enable_key to key_lastpressed, are separate from the
            // long run of per-key fields further down. Each is looked up by its own name.
            enableKeyPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "enable_key").ToInt32();
            keyForcePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_force").ToInt32();
            shiftSensePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "shift_sense").ToInt32();
            // "key_shift" is its own field, distinct from "key_shiftl" and "key_shiftr" further
            // down, which fill keyShiftlPointer and keyShiftrPointer. The three pointer names
            // differ only in their last letter, so an assignment crossed between them would still
            // compile.
            keyShiftPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_shift").ToInt32();
            keyAnyPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_any").ToInt32();
            keyLastPressedPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_lastpressed").ToInt32();
            textOutlinePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "text_outline").ToInt32();
            decalClipPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "decal_clip").ToInt32();
            // The video, screen and window fields resolve the same way. The address says nothing
            // about the field's type. Code that reads through videoModePointer or
            // screenSizePointer must use the type NativeENGINE_VARS declares for that field, or it
            // reads the wrong number of bytes.
            videoAspectPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "video_aspect").ToInt32();
            videoModePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "video_mode").ToInt32();
            videoScreenPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "video_screen").ToInt32();
            screenSizePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "screen_size").ToInt32();
            screenColorPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "screen_color").ToInt32();
            windowFocusPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "window_focus").ToInt32();
            videoGammaPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "video_gamma").ToInt32();
            windowPosPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "window_pos").ToInt32();
            // The d3d_ fields begin here, mixed with names such as mip_levels and ambient_color.
            // The mapping from string to pointer name is not mechanical: "d3d_antialias" fills
            // d3dAntiAliasPointer, with run-together words split by capitals. Each pair therefore
            // has to be matched by eye.
            d3dAntiAliasPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_antialias").ToInt32();
            mipLevelsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mip_levels").ToInt32();
            ambientColorPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "ambient_color").ToInt32();
            d3dCapsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_caps").ToInt32();
            d3dFlagsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_flags").ToInt32();
            d3dLightresPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_lightres").ToInt32();
            d3dLinesPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_lines").ToInt32();
            d3dAnisotropyPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_anisotropy").ToInt32();
            d3dInstancingPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_instancing").ToInt32();
            d3dLockablePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_lockable").ToInt32();
            effectLodPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "effect_lod").ToInt32();
            d3dAutoTransparencyPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_autotransparency").ToInt32();
            d3dAutoMaterialPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_automaterial").ToInt32();
            d3dShaderVersionPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_shaderversion").ToInt32();
            // The assignments in this method only do arithmetic on addresses and never read or
            // write through them. A wrong base address therefore does not fail at these lines; the
            // mistake shows only when other code dereferences one of these pointers.
            shadowOffsetPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "shadow_offset").ToInt32();
            shadowThresholdPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "shadow_threshold").ToInt32();
            shadowRangePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "shadow_range").ToInt32();
            shadowStencilPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "shadow_stencil").ToInt32();
            d3dShadowDepthPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_shadowdepth").ToInt32();
            d3dAlphaDepthPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_alphadepth").ToInt32();
            shadowLodPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "shadow_lod").ToInt32();
            d3dTexSmapsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_texsmaps").ToInt32();
            d3dTexBmapsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_texbmaps").ToInt32();
            d3dTexSkinsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_texskins").ToInt32();
            d3dTexSurfsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_texsurfs").ToInt32();
            d3dAlphaRefPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_alpharef").ToInt32();
            d3dTexFreePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_texfree").ToInt32();
            d3dTexDepthPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_texdepth").ToInt32();
            d3dTexLimitPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_texlimit").ToInt32();
            d3dEntSortPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_entsort").ToInt32();
            d3dNearSpritesPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_near_sprites").ToInt32();
            // ToInt32 narrows the offset from IntPtr to int before it is added. In a 64-bit
            // process it throws OverflowException only if the offset exceeds int's range, so every
            // add here works with an int-sized offset.
            d3dMipMappingPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_mipmapping").ToInt32();
            d3dNearModelsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_near_models").ToInt32();
            d3dTripleBufferPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_triplebuffer").ToInt32();
            d3dLodFactorPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_lodfactor").ToInt32();
            d3dPointLightFallOffPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_pointlightfalloff").ToInt32();
            d3dSpotLightFallOffPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_spotlightfalloff").ToInt32();
            d3dSpotLightConePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_spotlightcone").ToInt32();
            treeRangePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "tree_range").ToInt32();
            clipFactorPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "clip_factor").ToInt32();
            clipParticlesPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "clip_particles").ToInt32();
            d3dNearDecalsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_near_decals").ToInt32();
            floorRangePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "floor_range").ToInt32();
            particleModePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "particle_mode").ToInt32();
            mipShadedPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mip_shaded").ToInt32();
            mipFlatPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mip_flat").ToInt32();
            mipSpritesPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mip_sprites").ToInt32();
            // The max_ fields each get their own address. The pointers locate the slots
            // themselves, so code that changes a limit through maxEntitiesPointer, for example,
            // writes into the native block rather than into a copy made here.
            shadowModePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "shadow_mode").ToInt32();
            maxParticlesPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "max_particles").ToInt32();
            maxEntitiesPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "max_entities").ToInt32();
            maxLightsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "max_lights").ToInt32();
            skyColorPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "sky_color").ToInt32();
            maxBonesPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "max_bones").ToInt32();
            skyBlendPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "sky_blend").ToInt32();
            d3dSkyDepthPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_skydepth").ToInt32();
            skyCurvePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "sky_curve").ToInt32();
            skyClipPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "sky_clip").ToInt32();
            terrainChunkPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "terrain_chunk").ToInt32();
            terrainLodPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "terrain_lod").ToInt32();
            numLightsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "num_lights").ToInt32();
            numSoundsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "num_sounds").ToInt32();
            // The sun_ fields each have one address. Where a field holds several values, the
            // pointer marks only its first byte, and a reader must know the field's full size from
            // NativeENGINE_VARS to read all of it.
            sunLightPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "sun_light").ToInt32();
            sunColorPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "sun_color").ToInt32();
            sunAnglePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "sun_angle").ToInt32();
            sunPosPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "sun_pos").ToInt32();
            preloadModePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "preload_mode").ToInt32();
            fogColorPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "fog_color").ToInt32();
            // The four numbered d3d_fogcolor fields are separate struct fields, each with its own
            // string. The digit in the string must match the digit in the pointer name; a mismatch
            // would silently point one fog pointer at another field's slot.
            d3dFogColor1Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_fogcolor1").ToInt32();
            d3dFogColor2Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_fogcolor2").ToInt32();
            d3dFogColor3Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_fogcolor3").ToInt32();
            d3dFogColor4Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "d3d_fogcolor4").ToInt32();
            maxPathsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "max_paths").ToInt32();
            texCyclesPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "tex_cycles").ToInt32();
            detailSizePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "detail_size").ToInt32();
            posResolutionPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "pos_resolution").ToInt32();
            texSharePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "tex_share").ToInt32();
            mapSubEntsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "map_subents").ToInt32();
            // The num_ counters sit next to each other here. If a field is inserted between them
            // in NativeENGINE_VARS, the offsets after it change. Because every address is looked
            // up again on each call, these lines follow the new layout without edits, as long as
            // the native block has changed in the same way.
            numParticlesPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "num_particles").ToInt32();
            numEntitiesPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "num_entities").ToInt32();
            numVisEntsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "num_visents").ToInt32();
            numVisMapPolysPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "num_vismappolys").ToInt32();
            numVisEntPolysPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "num_visentpolys").ToInt32();
            numVisTrianglesPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "num_vistriangles").ToInt32();
            numActionsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "num_actions").ToInt32();
            connectionPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "connection").ToInt32();
            // The dplay_ fields, with connection and num_clients among them, resolve one by one.
            // dplayBpsPointer, dplayBpsPeakPointer, dplayBpsReliablePointer and
            // dplayBpsUnreliablePointer come from four strings sharing the "dplay_bps" start, and
            // each must stay paired with its own suffix.
            dplayMaxClientsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "dplay_maxclients").ToInt32();
            dplayUnreliablePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "dplay_unreliable").ToInt32();
            dplaySmoothPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "dplay_smooth").ToInt32();
            dplayLocalFunctionPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "dplay_localfunction").ToInt32();
            dplayCompressionPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "dplay_compression").ToInt32();
            dplayPingRatePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "dplay_pingrate").ToInt32();
            dplayEntRatePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "dplay_entrate").ToInt32();
            dplayPacketSizePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "dplay_packetsize").ToInt32();
            dplayTimeoutPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "dplay_timeout").ToInt32();
            dplayLatencyPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "dplay_latency").ToInt32();
            dplayBpsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "dplay_bps").ToInt32();
            dplayBpsPeakPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "dplay_bpspeak").ToInt32();
            dplayBpsReliablePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "dplay_bpsreliable").ToInt32();
            dplayBpsUnreliablePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "dplay_bpsunreliable").ToInt32();
            dplayDiagPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "dplay_diag").ToInt32();
            numClientsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "num_clients").ToInt32();
            dplayEncryptPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "dplay_encrypt").ToInt32();
            dplayPortPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "dplay_port").ToInt32();
            dplayIdPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "dplay_id").ToInt32();
            dplayStatusPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "dplay_status").ToInt32();
            // The volume and media fields resolve the same way. "cdaudio_vol" fills
            // cdAudioVolPointer, so the capitals inside a pointer name are not a guide to where
            // its string has underscores.
            soundVolPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "sound_vol").ToInt32();
            cdAudioVolPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "cdaudio_vol").ToInt32();
            midiVolPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "midi_vol").ToInt32();
            mediaHandlePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "media_handle").ToInt32();
            mediaLayerPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "media_layer").ToInt32();
            numMediaStreamsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "num_mediastreams").ToInt32();
            dopplerFactorPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "doppler_factor").ToInt32();
            masterVolPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "master_vol").ToInt32();
            videoAlphaPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "video_alpha").ToInt32();
            // These fields are addressed like the others. Writing through one of these pointers
            // changes the native block directly, so any such write must use the declared type and
            // size of that field.
            collisionModePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "collision_mode").ToInt32();
            moveFrictionPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "move_friction").ToInt32();
            normalPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "normal").ToInt32();
            bouncePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "bounce").ToInt32();
            targetPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "target").ToInt32();
            vGlidePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "vglide").ToInt32();
            onPassablePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_passable").ToInt32();
            inPassablePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "in_passable").ToInt32();
            inSolidPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "in_solid").ToInt32();
            texColorPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "tex_color").ToInt32();
            texFogPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "tex_fog").ToInt32();
            // The eight tex_flag fields are numbered 1 to 8 in both the string and the pointer
            // name, and each number names a separate field. Adding or removing one means changing
            // NativeENGINE_VARS and the matching line here together.
            texFlag1Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "tex_flag1").ToInt32();
            texFlag2Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "tex_flag2").ToInt32();
            texFlag3Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "tex_flag3").ToInt32();
            texFlag4Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "tex_flag4").ToInt32();
            texFlag5Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "tex_flag5").ToInt32();
            texFlag6Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "tex_flag6").ToInt32();
            texFlag7Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "tex_flag7").ToInt32();
            texFlag8Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "tex_flag8").ToInt32();
            traceHitPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "trace_hit").ToInt32();
            numBodiesPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "num_bodies").ToInt32();
            numContactsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "num_contacts").ToInt32();
            // The ph_ fields and the movement limits around them resolve the same way.
            // "ph_fps_max_lock" keeps all its underscores in the lookup, while phFpsMaxLockPointer
            // drops them.
            phIterationsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "ph_iterations").ToInt32();
            phFpsMaxLockPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "ph_fps_max_lock").ToInt32();
            moveMinZPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "move_min_z").ToInt32();
            disableZGlidePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "disable_z_glide").ToInt32();
            phMaxContactsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "ph_max_contacts").ToInt32();
            phCheckDistancePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "ph_check_distance").ToInt32();
            // The key_ fields from here to key_pause are a separate set from the on_ fields that
            // follow. Their addresses stay plain data addresses, while the on_ addresses below are
            // the ones later wrapped in event handlers.
            keyBkspPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_bksp").ToInt32();
            keyEnterPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_enter").ToInt32();
            keyEscPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_esc").ToInt32();
            keyAltPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_alt").ToInt32();
            keyCtrlPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_ctrl").ToInt32();
            keyShiftlPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_shiftl").ToInt32();
            keyShiftrPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_shiftr").ToInt32();
            keySpacePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_space").ToInt32();
            keyTabPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_tab").ToInt32();
            // "key_f1" through "key_f12" are different fields from "key_f" in the letter run
            // below, which fills keyFPointer. Adding or dropping the digit changes which field the
            // address points at.
            keyF1Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_f1").ToInt32();
            keyF2Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_f2").ToInt32();
            keyF3Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_f3").ToInt32();
            keyF4Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_f4").ToInt32();
            keyF5Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_f5").ToInt32();
            keyF6Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_f6").ToInt32();
            keyF7Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_f7").ToInt32();
            keyF8Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_f8").ToInt32();
            keyF9Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_f9").ToInt32();
            keyF10Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_f10").ToInt32();
            keyF11Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_f11").ToInt32();
            keyF12Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_f12").ToInt32();
            keyAPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_a").ToInt32();
            keyBPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_b").ToInt32();
            keyCPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_c").ToInt32();
            keyDPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_d").ToInt32();
            keyEPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_e").ToInt32();
            keyFPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_f").ToInt32();
            keyGPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_g").ToInt32();
            keyHPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_h").ToInt32();
            keyIPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_i").ToInt32();
            keyJPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_j").ToInt32();
            keyKPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_k").ToInt32();
            keyLPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_l").ToInt32();
            keyMPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_m").ToInt32();
            keyNPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_n").ToInt32();
            keyOPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_o").ToInt32();
            keyPPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_p").ToInt32();
            keyQPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_q").ToInt32();
            keyRPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_r").ToInt32();
            keySPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_s").ToInt32();
            keyTPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_t").ToInt32();
            keyUPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_u").ToInt32();
            keyVPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_v").ToInt32();
            keyWPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_w").ToInt32();
            keyXPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_x").ToInt32();
            keyYPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_y").ToInt32();
            keyZPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_z").ToInt32();
            // The short names "key_cuu", "key_cud", "key_cur" and "key_cul" are used letter for
            // letter, and the pointer names copy them as keyCuuPointer, keyCudPointer,
            // keyCurPointer and keyCulPointer.
            keyCuuPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_cuu").ToInt32();
            keyCudPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_cud").ToInt32();
            keyCurPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_cur").ToInt32();
            keyCulPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_cul").ToInt32();
            keyPgupPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_pgup").ToInt32();
            keyPgdnPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_pgdn").ToInt32();
            keyHomePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_home").ToInt32();
            keyEndPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_end").ToInt32();
            keyInsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_ins").ToInt32();
            keyDelPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_del").ToInt32();
            keyCarPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_car").ToInt32();
            keyCalPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_cal").ToInt32();
            keySlashPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_slash").ToInt32();
            keyEqualsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_equals").ToInt32();
            keyPeriodPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_period").ToInt32();
            keyCommaPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_comma").ToInt32();
            keyBracklPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_brackl").ToInt32();
            keyBrackrPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_brackr").ToInt32();
            keySemicPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_semic").ToInt32();
            keyBkslPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_bksl").ToInt32();
            keyAposPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_apos").ToInt32();
            keyMinuscPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_minusc").ToInt32();
            keyGravePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_grave").ToInt32();
            keyCapsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_caps").ToInt32();
            keyScrlkPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_scrlk").ToInt32();
            keyPlusPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_plus").ToInt32();
            keySzPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_sz").ToInt32();
            keyAePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_ae").ToInt32();
            keyUePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_ue").ToInt32();
            keyOePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_oe").ToInt32();
            // The digit fields run from "key_1" to "key_9" and then "key_0". The listing order has
            // no effect, but the string and the pointer name must carry the same digit.
            key1Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_1").ToInt32();
            key2Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_2").ToInt32();
            key3Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_3").ToInt32();
            key4Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_4").ToInt32();
            key5Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_5").ToInt32();
            key6Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_6").ToInt32();
            key7Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_7").ToInt32();
            key8Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_8").ToInt32();
            key9Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_9").ToInt32();
            key0Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_0").ToInt32();
            keyPausePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "key_pause").ToInt32();
            // "mouse_left", "mouse_right" and "mouse_middle" are different fields from
            // "on_mouse_left" and its siblings below. Only the on_ addresses are handed to event
            // handlers in this method.
            mouseLeftPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mouse_left").ToInt32();
            mouseRightPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mouse_right").ToInt32();
            mouseMiddlePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mouse_middle").ToInt32();
            // "joy_1" to "joy_12" put an underscore before the number, and the second set uses
            // "joy2_". The matching event slots further down are spelled differently again, as
            // "on_joy1" and "on_joy2_1". Each spelling has to be copied from NativeENGINE_VARS
            // rather than derived from another line.
            joy1Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy_1").ToInt32();
            joy2Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy_2").ToInt32();
            joy3Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy_3").ToInt32();
            joy4Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy_4").ToInt32();
            joy5Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy_5").ToInt32();
            joy6Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy_6").ToInt32();
            joy7Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy_7").ToInt32();
            joy8Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy_8").ToInt32();
            joy9Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy_9").ToInt32();
            joy10Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy_10").ToInt32();
            joy11Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy_11").ToInt32();
            joy12Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy_12").ToInt32();
            joy2_1Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy2_1").ToInt32();
            joy2_2Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy2_2").ToInt32();
            joy2_3Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy2_3").ToInt32();
            joy2_4Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy2_4").ToInt32();
            joy2_5Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy2_5").ToInt32();
            joy2_6Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy2_6").ToInt32();
            joy2_7Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy2_7").ToInt32();
            joy2_8Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy2_8").ToInt32();
            joy2_9Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy2_9").ToInt32();
            joy2_10Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy2_10").ToInt32();
            joy2_11Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy2_11").ToInt32();
            joy2_12Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "joy2_12").ToInt32();
            // From here, the on_ fields are the slots the event handlers at the end of the method
            // are built on. Their addresses are computed here like all the others. An on_ pointer
            // with no line here would reach its handler as IntPtr.Zero, or as an address left from
            // an earlier call.
            onBkspPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_bksp").ToInt32();
            onEnterPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_enter").ToInt32();
            onEscPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_esc").ToInt32();
            onAltPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_alt").ToInt32();
            onCtrlPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_ctrl").ToInt32();
            onShiftlPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_shiftl").ToInt32();
            onShiftrPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_shiftr").ToInt32();
            onSpacePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_space").ToInt32();
            onTabPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_tab").ToInt32();
            onF1Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_f1").ToInt32();
            onF2Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_f2").ToInt32();
            onF3Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_f3").ToInt32();
            onF4Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_f4").ToInt32();
            onF5Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_f5").ToInt32();
            onF6Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_f6").ToInt32();
            onF7Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_f7").ToInt32();
            onF8Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_f8").ToInt32();
            onF9Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_f9").ToInt32();
            onF10Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_f10").ToInt32();
            onF11Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_f11").ToInt32();
            onF12Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_f12").ToInt32();
            onAPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_a").ToInt32();
            onBPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_b").ToInt32();
            onCPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_c").ToInt32();
            onDPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_d").ToInt32();
            onEPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_e").ToInt32();
            onFPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_f").ToInt32();
            onGPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_g").ToInt32();
            onHPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_h").ToInt32();
            onIPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_i").ToInt32();
            onJPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_j").ToInt32();
            onKPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_k").ToInt32();
            onLPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_l").ToInt32();
            onMPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_m").ToInt32();
            onNPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_n").ToInt32();
            onOPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_o").ToInt32();
            onPPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_p").ToInt32();
            onQPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_q").ToInt32();
            onRPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_r").ToInt32();
            onSPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_s").ToInt32();
            onTPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_t").ToInt32();
            onUPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_u").ToInt32();
            onVPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_v").ToInt32();
            onWPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_w").ToInt32();
            onXPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_x").ToInt32();
            onYPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_y").ToInt32();
            onZPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_z").ToInt32();
            onCuuPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_cuu").ToInt32();
            onCudPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_cud").ToInt32();
            onCurPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_cur").ToInt32();
            onCulPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_cul").ToInt32();
            onPgupPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_pgup").ToInt32();
            onPgdnPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_pgdn").ToInt32();
            onHomePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_home").ToInt32();
            onEndPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_end").ToInt32();
            onInsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_ins").ToInt32();
            onDelPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_del").ToInt32();
            onCarPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_car").ToInt32();
            onCalPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_cal").ToInt32();
            onSlashPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_slash").ToInt32();
            onEqualsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_equals").ToInt32();
            onPeriodPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_period").ToInt32();
            onCommaPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_comma").ToInt32();
            onBracklPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_brackl").ToInt32();
            onBrackrPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_brackr").ToInt32();
            onSemicPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_semic").ToInt32();
            onBkslPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_bksl").ToInt32();
            onAposPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_apos").ToInt32();
            onMinuscPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_minusc").ToInt32();
            onGravePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_grave").ToInt32();
            onCapsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_caps").ToInt32();
            onScrlkPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_scrlk").ToInt32();
            onPlusPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_plus").ToInt32();
            onSzPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_sz").ToInt32();
            onAePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_ae").ToInt32();
            onUePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_ue").ToInt32();
            onOePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_oe").ToInt32();
            on1Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_1").ToInt32();
            on2Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_2").ToInt32();
            on3Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_3").ToInt32();
            on4Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_4").ToInt32();
            on5Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_5").ToInt32();
            on6Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_6").ToInt32();
            on7Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_7").ToInt32();
            on8Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_8").ToInt32();
            on9Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_9").ToInt32();
            on0Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_0").ToInt32();
            onPausePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_pause").ToInt32();
            onMouseLeftPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_mouse_left").ToInt32();
            onMouseRightPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_mouse_right").ToInt32();
            onMouseMiddlePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_mouse_middle").ToInt32();
            onJoy1Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy1").ToInt32();
            onJoy2Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy2").ToInt32();
            onJoy3Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy3").ToInt32();
            onJoy4Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy4").ToInt32();
            onJoy5Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy5").ToInt32();
            onJoy6Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy6").ToInt32();
            onJoy7Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy7").ToInt32();
            onJoy8Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy8").ToInt32();
            onJoy9Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy9").ToInt32();
            onJoy10Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy10").ToInt32();
            onJoy11Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy11").ToInt32();
            onJoy12Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy12").ToInt32();
            onJoy2_1Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy2_1").ToInt32();
            onJoy2_2Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy2_2").ToInt32();
            onJoy2_3Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy2_3").ToInt32();
            onJoy2_4Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy2_4").ToInt32();
            onJoy2_5Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy2_5").ToInt32();
            onJoy2_6Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy2_6").ToInt32();
            onJoy2_7Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy2_7").ToInt32();
            onJoy2_8Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy2_8").ToInt32();
            onJoy2_9Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy2_9").ToInt32();
            onJoy2_10Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy2_10").ToInt32();
            onJoy2_11Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy2_11").ToInt32();
            onJoy2_12Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_joy2_12").ToInt32();
            // on_anykey, on_click, on_mouse_stop and the window, level and network slots continue
            // the same pattern. Each address is later passed to a handler whose type argument is
            // chosen separately.
            onAnyKeyPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_anykey").ToInt32();
            onClickPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_click").ToInt32();
            onMouseStopPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_mouse_stop").ToInt32();
            onClosePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_close").ToInt32();
            onLoadPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_load").ToInt32();
            onLevelPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_level").ToInt32();
            onServerPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_server").ToInt32();
            onClientPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_client").ToInt32();
            onD3dLostPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_d3d_lost").ToInt32();
            onD3dResetPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_d3d_reset").ToInt32();
            renderSkyPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "render_sky").ToInt32();
            renderWorldPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "render_world").ToInt32();
            renderEntitiesPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "render_entities").ToInt32();
            renderSolidPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "render_solid").ToInt32();
            renderLayerPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "render_layer").ToInt32();
            onExitPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_exit").ToInt32();
            onFramePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_frame").ToInt32();
            onMessagePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_message").ToInt32();
            onMaximizePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_maximize").ToInt32();
            onMinimizePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_minimize").ToInt32();
            onResizePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_resize").ToInt32();
            onLevelLoadPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_level_load").ToInt32();
            onEntRemovePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "on_ent_remove").ToInt32();

            // camera, light_view and render_view start a group that gets addresses only, with no
            // handlers. The address locates the field inside the block. If the field itself stores
            // a pointer, a reader has to follow that stored value once more to reach the data it
            // refers to.
            cameraPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "camera").ToInt32();
            lightViewPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "light_view").ToInt32();
            renderViewPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "render_view").ToInt32();

            // watched, me, you and the sky and mouse fields after them are handled the same way,
            // with each string used exactly as NativeENGINE_VARS names it.
            watchedPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "watched").ToInt32();
            mePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "me").ToInt32();
            youPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "you").ToInt32();
            skyCubeLevelPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "sky_cube_level").ToInt32();
            skyDomeLevelPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "sky_dome_level").ToInt32();
            mouseEntPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mouse_ent").ToInt32();
            mouseMapPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mouse_map").ToInt32();
            renderMap1Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "render_map1").ToInt32();
            renderMap2Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "render_map2").ToInt32();
            renderMap3Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "render_map3").ToInt32();
            renderMap4Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "render_map4").ToInt32();
            renderMeshPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "render_mesh").ToInt32();
            // "mtl" on its own is a separate field from each "mtl_" field that follows, and
            // mtlPointer must stay paired with it.
            mtlPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mtl").ToInt32();
            mtlFlatPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mtl_flat").ToInt32();
            mtlShadedPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mtl_shaded").ToInt32();
            mtlModelPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mtl_model").ToInt32();
            mtlTerrainPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mtl_terrain").ToInt32();
            mtlSpritePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mtl_sprite").ToInt32();
            mtlParticlePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mtl_particle").ToInt32();
            mtlMetalPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mtl_metal").ToInt32();
            mtlSkyPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mtl_sky").ToInt32();
            mtlShadowPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mtl_shadow").ToInt32();
            mtlUnlitPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mtl_unlit").ToInt32();

            // debug_str and the name and directory fields after it are treated the same way. What
            // this gives is the address of the field, not of any text. Whether the field holds the
            // characters inline or the address of them depends on how NativeENGINE_VARS declares
            // it, and code reading through appNamePointer, for example, must follow that
            // declaration.
            debugStrPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "debug_str").ToInt32();
            watchStrPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "watch_str").ToInt32();
            appNamePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "app_name").ToInt32();
            levelNamePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "level_name").ToInt32();
            playerNamePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "player_name").ToInt32();
            sessionNamePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "session_name").ToInt32();
            serverNamePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "server_name").ToInt32();
            serverIpPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "server_ip").ToInt32();
            workDirPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "work_dir").ToInt32();
            saveDirPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "save_dir").ToInt32();
            exeDirPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "exe_dir").ToInt32();
            // Whatever type the struct field has, its pointer field receives an IntPtr holding the
            // address. player, passable_ent, level_ent and mouse_panel are no exception.
            playerPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "player").ToInt32();
            userNamePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "user_name").ToInt32();
            passableEntPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "passable_ent").ToInt32();
            pathNamePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "path_name").ToInt32();
            commandStrPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "command_str").ToInt32();
            levelEntPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "level_ent").ToInt32();
            mousePanelPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mouse_panel").ToInt32();
            renderD3dMaterialPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "render_d3dmaterial").ToInt32();
            renderD3dXEffectPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "render_d3dxeffect").ToInt32();
            renderMaterialPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "render_material").ToInt32();
            renderTargetPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "render_target").ToInt32();
            renderStencilPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "render_stencil").ToInt32();
            renderZBufferPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "render_zbuffer").ToInt32();
            videoOverlayPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "video_overlay").ToInt32();
            renderLightmapPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "render_lightmap").ToInt32();
            
            // "matTexture" through "matProjInv" are written in camel case in the struct, unlike
            // the underscore names elsewhere, so the strings keep that case. The lookup is by
            // exact name, and a differently cased or underscored spelling throws
            // ArgumentException.
            hitPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "hit").ToInt32();
            matTexturePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "matTexture").ToInt32();
            // "matEffect" is a different field from "mat_effect1" to "mat_effect8" at the end of
            // the address assignments. matEffectPointer and matEffect1Pointer must not be
            // confused.
            matEffectPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "matEffect").ToInt32();
            matViewPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "matView").ToInt32();
            matViewInvPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "matViewInv").ToInt32();
            matProjPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "matProj").ToInt32();
            matWorldPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "matWorld").ToInt32();
            matViewProjPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "matViewProj").ToInt32();
            matProjInvPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "matProjInv").ToInt32();

            // "pdi", "pdimouse", "pdikbd", "pdijoy" and the fields after them are looked up by
            // those exact strings. Each result is the address of the field's slot, so reading it
            // gives the stored value, and anything that value refers to must be reached from it.
            pdiPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "pdi").ToInt32();
            pdiMousePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "pdimouse").ToInt32();
            pdikbdPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "pdikbd").ToInt32();
            pdijoyPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "pdijoy").ToInt32();
            pBodyPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "pbody").ToInt32();
            pVertexDeclPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "pvertexdecl").ToInt32();

            pdsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "pds").ToInt32();
            pdsbPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "pdsb").ToInt32();
            pd3dPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "pd3d").ToInt32();
            pd3dDevPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "pd3ddev").ToInt32();
            // "hWnd", "hInstance", "hWndTarget" and "hWndParent" are mixed-case names in the
            // struct and are matched as written. Their pointer fields repeat them with a
            // lower-case first letter.
            hWndPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "hWnd").ToInt32();
            pd3dcapsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "pd3dcaps").ToInt32();
            hInstancePointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "hInstance").ToInt32();
            hWndTargetPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "hWndTarget").ToInt32();
            pRectTargetPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "pRectTarget").ToInt32();
            pPathsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "pPaths").ToInt32();
            pVarsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "pVars").ToInt32();
            hWndParentPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "hWndParent").ToInt32();
            pdsbsPointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "pdsbs").ToInt32();

            // The numbered mat_effect fields end the address assignments. Everything after this
            // depends on the addresses computed up to here, so a new slot that needs a handler
            // must have its address line above this point.
            matEffect1Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mat_effect1").ToInt32();
            matEffect2Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mat_effect2").ToInt32();
            matEffect3Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mat_effect3").ToInt32();
            matEffect4Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mat_effect4").ToInt32();
            matEffect5Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mat_effect5").ToInt32();
            matEffect6Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mat_effect6").ToInt32();
            matEffect7Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mat_effect7").ToInt32();
            matEffect8Pointer = engVarPointer + Marshal.OffsetOf(typeof(NativeENGINE_VARS), "mat_effect8").ToInt32();

            // Each handler is built from an address computed above, so these lines must stay after
            // the address assignments; placed earlier, they would receive IntPtr.Zero or an
            // address from a previous call. A handler gets the slot's address, not the value
            // stored there now. Each assignment creates a new object, and this method does not
            // carry anything attached to a handler from an earlier call over to its replacement.
            onBkspEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onBkspPointer);
            // Every per-key on_ slot from on_bksp to on_pause gets a handler typed with EventVoid,
            // the same delegate type that standardOnCloseFunction is wrapped in at the end of the
            // method.
            onEnterEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onEnterPointer);
            onEscEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onEscPointer);
            onAltEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onAltPointer);
            onCtrlEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onCtrlPointer);
            onShiftlEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onShiftlPointer);
            onShiftrEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onShiftrPointer);
            onSpaceEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onSpacePointer);
            onTabEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onTabPointer);
            onF1EventHandler = new Scheduler.NativeEventHandler<EventVoid>(onF1Pointer);
            onF2EventHandler = new Scheduler.NativeEventHandler<EventVoid>(onF2Pointer);
            onF3EventHandler = new Scheduler.NativeEventHandler<EventVoid>(onF3Pointer);
            onF4EventHandler = new Scheduler.NativeEventHandler<EventVoid>(onF4Pointer);
            onF5EventHandler = new Scheduler.NativeEventHandler<EventVoid>(onF5Pointer);
            onF6EventHandler = new Scheduler.NativeEventHandler<EventVoid>(onF6Pointer);
            onF7EventHandler = new Scheduler.NativeEventHandler<EventVoid>(onF7Pointer);
            onF8EventHandler = new Scheduler.NativeEventHandler<EventVoid>(onF8Pointer);
            onF9EventHandler = new Scheduler.NativeEventHandler<EventVoid>(onF9Pointer);
            onF10EventHandler = new Scheduler.NativeEventHandler<EventVoid>(onF10Pointer);
            onF11EventHandler = new Scheduler.NativeEventHandler<EventVoid>(onF11Pointer);
            onF12EventHandler = new Scheduler.NativeEventHandler<EventVoid>(onF12Pointer);
            onAEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onAPointer);
            onBEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onBPointer);
            onCEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onCPointer);
            onDEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onDPointer);
            onEEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onEPointer);
            onFEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onFPointer);
            onGEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onGPointer);
            onHEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onHPointer);
            onIEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onIPointer);
            onJEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onJPointer);
            onKEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onKPointer);
            onLEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onLPointer);
            onMEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onMPointer);
            onNEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onNPointer);
            onOEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onOPointer);
            onPEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onPPointer);
            onQEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onQPointer);
            onREventHandler = new Scheduler.NativeEventHandler<EventVoid>(onRPointer);
            onSEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onSPointer);
            onTEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onTPointer);
            onUEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onUPointer);
            onVEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onVPointer);
            onWEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onWPointer);
            onXEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onXPointer);
            onYEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onYPointer);
            onZEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onZPointer);
            onCuuEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onCuuPointer);
            onCudEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onCudPointer);
            onCurEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onCurPointer);
            onCulEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onCulPointer);
            onPgupEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onPgupPointer);
            onPgdnEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onPgdnPointer);
            onHomeEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onHomePointer);
            onEndEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onEndPointer);
            onInsEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onInsPointer);
            onDelEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onDelPointer);
            onCarEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onCarPointer);
            onCalEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onCalPointer);
            onSlashEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onSlashPointer);
            onEqualsEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onEqualsPointer);
            onPeriodEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onPeriodPointer);
            onCommaEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onCommaPointer);
            onBracklEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onBracklPointer);
            onBrackrEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onBrackrPointer);
            onSemicEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onSemicPointer);
            onBkslEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onBkslPointer);
            onAposEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onAposPointer);
            onMinuscEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onMinuscPointer);
            onGraveEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onGravePointer);
            onCapsEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onCapsPointer);
            onScrlkEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onScrlkPointer);
            onPlusEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onPlusPointer);
            onSzEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onSzPointer);
            onAeEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onAePointer);
            onUeEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onUePointer);
            onOeEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onOePointer);
            on1EventHandler = new Scheduler.NativeEventHandler<EventVoid>(on1Pointer);
            on2EventHandler = new Scheduler.NativeEventHandler<EventVoid>(on2Pointer);
            on3EventHandler = new Scheduler.NativeEventHandler<EventVoid>(on3Pointer);
            on4EventHandler = new Scheduler.NativeEventHandler<EventVoid>(on4Pointer);
            on5EventHandler = new Scheduler.NativeEventHandler<EventVoid>(on5Pointer);
            on6EventHandler = new Scheduler.NativeEventHandler<EventVoid>(on6Pointer);
            on7EventHandler = new Scheduler.NativeEventHandler<EventVoid>(on7Pointer);
            on8EventHandler = new Scheduler.NativeEventHandler<EventVoid>(on8Pointer);
            on9EventHandler = new Scheduler.NativeEventHandler<EventVoid>(on9Pointer);
            on0EventHandler = new Scheduler.NativeEventHandler<EventVoid>(on0Pointer);
            onPauseEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onPausePointer);

            // The mouse and joystick slots take EventVar instead of EventVoid, as do on_anykey and
            // on_level. The type argument sets which event type each handler works with; it must
            // suit the slot and cannot be inferred from the pointer. The three mouse handlers are
            // built in the order left, middle, right, which differs from the address order above
            // and has no effect.
            onMouseLeftEventHandler = new Scheduler.NativeEventHandler<EventVar>(onMouseLeftPointer);
            onMouseMiddleEventHandler = new Scheduler.NativeEventHandler<EventVar>(onMouseMiddlePointer);
            onMouseRightEventHandler = new Scheduler.NativeEventHandler<EventVar>(onMouseRightPointer);
            onJoy1EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy1Pointer);
            onJoy2EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy2Pointer);
            onJoy3EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy3Pointer);
            onJoy4EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy4Pointer);
            onJoy5EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy5Pointer);
            onJoy6EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy6Pointer);
            onJoy7EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy7Pointer);
            onJoy8EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy8Pointer);
            onJoy9EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy9Pointer);
            onJoy10EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy10Pointer);
            onJoy11EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy11Pointer);
            onJoy12EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy12Pointer);
            onJoy2_1EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy2_1Pointer);
            onJoy2_2EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy2_2Pointer);
            onJoy2_3EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy2_3Pointer);
            onJoy2_4EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy2_4Pointer);
            onJoy2_5EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy2_5Pointer);
            onJoy2_6EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy2_6Pointer);
            onJoy2_7EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy2_7Pointer);
            onJoy2_8EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy2_8Pointer);
            onJoy2_9EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy2_9Pointer);
            onJoy2_10EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy2_10Pointer);
            onJoy2_11EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy2_11Pointer);
            onJoy2_12EventHandler = new Scheduler.NativeEventHandler<EventVar>(onJoy2_12Pointer);
            // on_anykey uses EventVar, while on_click and on_mouse_stop just after it use
            // EventVoid. The argument changes between neighbouring lines, so a copied line needs
            // its type argument checked as well as its pointer.
            onAnyKeyEventHandler = new Scheduler.NativeEventHandler<EventVar>(onAnyKeyPointer);
            onClickEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onClickPointer);
            onMouseStopEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onMouseStopPointer);

            // on_close and on_load get EventVoid handlers. onCloseEventHandler is created here,
            // before standardOnCloseFunction is registered at the end of the method.
            onCloseEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onClosePointer);
            onLoadEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onLoadPointer);
            // on_level takes EventVar, not EventVoid like on_load and on_level_load further down.
            // "on_level" and "on_level_load" are separate slots with separate handlers.
            onLevelEventHandler = new Scheduler.NativeEventHandler<EventVar>(onLevelPointer);

            // on_server gets the only EventOnServer handler in this method, and on_client uses
            // EventIntPtr. Their type arguments differ, so the two lines must not be swapped even
            // though the slot names pair up.
            onServerEventHandler = new Scheduler.NativeEventHandler<EventOnServer>(onServerPointer);
            onClientEventHandler = new Scheduler.NativeEventHandler<EventIntPtr>(onClientPointer);
            onD3dLostEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onD3dLostPointer);
            onD3dResetEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onD3dResetPointer);

            // The five render_ slots from render_sky to render_layer receive EventVoid handlers.
            // The other render_ fields, such as render_target, have addresses above but no
            // handler.
            renderSkyEventHandler = new Scheduler.NativeEventHandler<EventVoid>(renderSkyPointer);
            renderWorldEventHandler = new Scheduler.NativeEventHandler<EventVoid>(renderWorldPointer);
            renderEntitiesEventHandler = new Scheduler.NativeEventHandler<EventVoid>(renderEntitiesPointer);
            renderSolidEventHandler = new Scheduler.NativeEventHandler<EventVoid>(renderSolidPointer);
            renderLayerEventHandler = new Scheduler.NativeEventHandler<EventVoid>(renderLayerPointer);

            // on_exit, on_frame and the window-state slots get EventVoid handlers. These objects
            // are replaced on every call, so code holding onFrameEventHandler from an earlier call
            // keeps an object this method no longer stores.
            onExitEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onExitPointer);
            onFrameEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onFramePointer);
            onMaximizeEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onMaximizePointer);
            onMinimizeEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onMinimizePointer);
            onResizeEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onResizePointer);
            onLevelLoadEventHandler = new Scheduler.NativeEventHandler<EventVoid>(onLevelLoadPointer);
            // on_ent_remove is typed with EventIntPtr, the same type argument as on_client, while
            // on_level_load just before it uses EventVoid.
            onEntRemoveEventHandler = new Scheduler.NativeEventHandler<EventIntPtr>(onEntRemovePointer);

            // Runs last, after every handler object exists. standardOnCloseFunction is wrapped in
            // an EventVoid delegate and added with AddFirst to on_close's Events. Each call of the
            // method performs one more AddFirst. If on_close reaches onCloseEventHandler, placing
            // this line above the handler construction would register the function on an object
            // that is then replaced.
            on_close.Events.AddFirst(new EventVoid(standardOnCloseFunction));
        }

        #endregion
    }
}
