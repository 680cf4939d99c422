/*
 * Exposes values that sit behind static pointer fields as static properties of EngVar, one
 * property per field. Scalar properties pass their field to Conversion.getDoubleFromVarPointer on
 * read and, where a setter exists, to Conversion.setDoubleToVarPointer on write. Color, Angle and
 * Vector properties first pass the field through Conversion.getIntPtrFromIntPtr, then build a
 * wrapper with that type's createFromPointer. The key_ properties pass the same kind of result,
 * plus ON_AS_FLAG, to Conversion.getFlag to yield a bool. Nothing is cached here, so every access
 * goes through Conversion again and reflects what the field holds at that moment.
 */
using AcknexWrapper.Native;

namespace AcknexWrapper
{
    public static partial class EngVar
    {
        /// <summary>
        /// Every double property below with a setter follows this pattern. The getter returns
        /// getDoubleFromVarPointer for its own field. The setter forwards value unchanged to
        /// setDoubleToVarPointer, with no range check, rounding or NaN filter in this class.
        /// </summary>
        public static double mip_shaded
        {
            get { return Conversion.getDoubleFromVarPointer(mipShadedPointer); }
            // Worked example: mip_shaded = 2.5 calls setDoubleToVarPointer(mipShadedPointer, 2.5).
            // A later read calls getDoubleFromVarPointer(mipShadedPointer), and nothing in this
            // class guarantees that it returns exactly 2.5.
            set { Conversion.setDoubleToVarPointer(mipShadedPointer, value); }
        }

        public static double mip_flat
        {
            get { return Conversion.getDoubleFromVarPointer(mipFlatPointer); }
            set { Conversion.setDoubleToVarPointer(mipFlatPointer, value); }
        }

        public static double mip_sprites
        {
            get { return Conversion.getDoubleFromVarPointer(mipSpritesPointer); }
            set { Conversion.setDoubleToVarPointer(mipSpritesPointer, value); }
        }

        public static double shadow_mode
        {
            get { return Conversion.getDoubleFromVarPointer(shadowModePointer); }
            set { Conversion.setDoubleToVarPointer(shadowModePointer, value); }
        }

        /// <summary>
        /// Each property must name its own pointer field. A copied block that keeps the previous
        /// field name would make two properties read and write the same storage while still looking
        /// independent.
        /// </summary>
        public static double max_particles
        {
            get { return Conversion.getDoubleFromVarPointer(maxParticlesPointer); }
            set { Conversion.setDoubleToVarPointer(maxParticlesPointer, value); }
        }

        public static double max_entities
        {
            get { return Conversion.getDoubleFromVarPointer(maxEntitiesPointer); }
            set { Conversion.setDoubleToVarPointer(maxEntitiesPointer, value); }
        }

        public static double max_lights
        {
            get { return Conversion.getDoubleFromVarPointer(maxLightsPointer); }
            set { Conversion.setDoubleToVarPointer(maxLightsPointer, value); }
        }

        /// <summary>
        /// Read-only, and built on every read rather than returned as a double: the field goes
        /// through getIntPtrFromIntPtr, and that result goes to Color.createFromPointer. With no
        /// setter, assigning EngVar.sky_color does not compile.
        /// </summary>
        public static Color sky_color
        {
            // The order matters. createFromPointer receives the result of getIntPtrFromIntPtr, not
            // skyColorPointer itself, so dropping the inner call would hand it the field rather
            // than what the field leads to.
            get { return Color.createFromPointer(Conversion.getIntPtrFromIntPtr(skyColorPointer)); }
        }

        public static double max_bones
        {
            get { return Conversion.getDoubleFromVarPointer(maxBonesPointer); }
            set { Conversion.setDoubleToVarPointer(maxBonesPointer, value); }
        }

        public static double sky_blend
        {
            get { return Conversion.getDoubleFromVarPointer(skyBlendPointer); }
            set { Conversion.setDoubleToVarPointer(skyBlendPointer, value); }
        }

        public static double d3d_skydepth
        {
            get { return Conversion.getDoubleFromVarPointer(d3dSkyDepthPointer); }
            set { Conversion.setDoubleToVarPointer(d3dSkyDepthPointer, value); }
        }

        public static double sky_curve
        {
            get { return Conversion.getDoubleFromVarPointer(skyCurvePointer); }
            set { Conversion.setDoubleToVarPointer(skyCurvePointer, value); }
        }

        public static double sky_clip
        {
            get { return Conversion.getDoubleFromVarPointer(skyClipPointer); }
            set { Conversion.setDoubleToVarPointer(skyClipPointer, value); }
        }

        public static double terrain_chunk
        {
            get { return Conversion.getDoubleFromVarPointer(terrainChunkPointer); }
            set { Conversion.setDoubleToVarPointer(terrainChunkPointer, value); }
        }

        public static double terrain_lod
        {
            get { return Conversion.getDoubleFromVarPointer(terrainLodPointer); }
            set { Conversion.setDoubleToVarPointer(terrainLodPointer, value); }
        }

        /// <summary>
        /// Getter only, unlike num_particles and num_entities further down, which have setters.
        /// Callers can read this count but cannot assign it through EngVar.
        /// </summary>
        public static double num_lights
        {
            get { return Conversion.getDoubleFromVarPointer(numLightsPointer); }
        }

        /// <summary>
        /// Read-only in the same way as num_lights; the value is fetched from numSoundsPointer on
        /// each call.
        /// </summary>
        public static double num_sounds
        {
            get { return Conversion.getDoubleFromVarPointer(numSoundsPointer); }
        }

        public static double sun_light
        {
            get { return Conversion.getDoubleFromVarPointer(sunLightPointer); }
            set { Conversion.setDoubleToVarPointer(sunLightPointer, value); }
        }

        /// <summary>
        /// Same two-step Color path as sky_color, using sunColorPointer; a fresh createFromPointer
        /// call happens on every read.
        /// </summary>
        public static Color sun_color
        {
            get { return Color.createFromPointer(Conversion.getIntPtrFromIntPtr(sunColorPointer)); }
        }

        /// <summary>
        /// Angle counterpart of the Color pattern: getIntPtrFromIntPtr on the field, then
        /// Angle.createFromPointer on its result, with no setter.
        /// </summary>
        public static Angle sun_angle
        {
            get { return Angle.createFromPointer(Conversion.getIntPtrFromIntPtr(sunAnglePointer)); }
        }

        /// <summary>
        /// Built exactly like sun_angle but from sunPosPointer, so it also comes back as an Angle
        /// rather than a Vector.
        /// </summary>
        public static Angle sun_pos
        {
            get { return Angle.createFromPointer(Conversion.getIntPtrFromIntPtr(sunPosPointer)); }
        }

        public static double preload_mode
        {
            get { return Conversion.getDoubleFromVarPointer(preloadModePointer); }
            set { Conversion.setDoubleToVarPointer(preloadModePointer, value); }
        }

        /// <summary>
        /// A plain double read and written through the var pointer helpers. The four d3d_fogcolor
        /// properties below are instead read-only Color wrappers, so the two kinds use different
        /// Conversion calls and are not interchangeable.
        /// </summary>
        public static double fog_color
        {
            get { return Conversion.getDoubleFromVarPointer(fogColorPointer); }
            set { Conversion.setDoubleToVarPointer(fogColorPointer, value); }
        }

        /// <summary>
        /// d3d_fogcolor1 to d3d_fogcolor4 each read their own pointer field and build a separate
        /// Color on each access. Nothing in this class links one to another.
        /// </summary>
        public static Color d3d_fogcolor1
        {
            get { return Color.createFromPointer(Conversion.getIntPtrFromIntPtr(d3dFogColor1Pointer)); }
        }

        public static Color d3d_fogcolor2
        {
            get { return Color.createFromPointer(Conversion.getIntPtrFromIntPtr(d3dFogColor2Pointer)); }
        }

        public static Color d3d_fogcolor3
        {
            get { return Color.createFromPointer(Conversion.getIntPtrFromIntPtr(d3dFogColor3Pointer)); }
        }

        public static Color d3d_fogcolor4
        {
            get { return Color.createFromPointer(Conversion.getIntPtrFromIntPtr(d3dFogColor4Pointer)); }
        }

        /// <summary>
        /// Standard double pair; any double, including negative or fractional values, is forwarded
        /// to setDoubleToVarPointer as given.
        /// </summary>
        public static double max_paths
        {
            get { return Conversion.getDoubleFromVarPointer(maxPathsPointer); }
            set { Conversion.setDoubleToVarPointer(maxPathsPointer, value); }
        }

        public static double tex_cycles
        {
            get { return Conversion.getDoubleFromVarPointer(texCyclesPointer); }
            set { Conversion.setDoubleToVarPointer(texCyclesPointer, value); }
        }

        public static double detail_size
        {
            get { return Conversion.getDoubleFromVarPointer(detailSizePointer); }
            set { Conversion.setDoubleToVarPointer(detailSizePointer, value); }
        }

        public static double pos_resolution
        {
            get { return Conversion.getDoubleFromVarPointer(posResolutionPointer); }
            set { Conversion.setDoubleToVarPointer(posResolutionPointer, value); }
        }

        public static double tex_share
        {
            get { return Conversion.getDoubleFromVarPointer(texSharePointer); }
            set { Conversion.setDoubleToVarPointer(texSharePointer, value); }
        }

        public static double map_subents
        {
            get { return Conversion.getDoubleFromVarPointer(mapSubEntsPointer); }
            set { Conversion.setDoubleToVarPointer(mapSubEntsPointer, value); }
        }

        /// <summary>
        /// Unlike num_lights, num_sounds, num_bodies and num_contacts, this count and the num_
        /// properties through num_actions all have setters, so callers can overwrite them.
        /// </summary>
        public static double num_particles
        {
            get { return Conversion.getDoubleFromVarPointer(numParticlesPointer); }
            set { Conversion.setDoubleToVarPointer(numParticlesPointer, value); }
        }

        public static double num_entities
        {
            get { return Conversion.getDoubleFromVarPointer(numEntitiesPointer); }
            set { Conversion.setDoubleToVarPointer(numEntitiesPointer, value); }
        }

        public static double num_visents
        {
            get { return Conversion.getDoubleFromVarPointer(numVisEntsPointer); }
            set { Conversion.setDoubleToVarPointer(numVisEntsPointer, value); }
        }

        public static double num_vismappolys
        {
            get { return Conversion.getDoubleFromVarPointer(numVisMapPolysPointer); }
            set { Conversion.setDoubleToVarPointer(numVisMapPolysPointer, value); }
        }

        public static double num_visentpolys
        {
            get { return Conversion.getDoubleFromVarPointer(numVisEntPolysPointer); }
            set { Conversion.setDoubleToVarPointer(numVisEntPolysPointer, value); }
        }

        /// <summary>
        /// Same getter and setter pair as num_visents and the other visibility counts above, each
        /// bound to its own field.
        /// </summary>
        public static double num_vistriangles
        {
            get { return Conversion.getDoubleFromVarPointer(numVisTrianglesPointer); }
            set { Conversion.setDoubleToVarPointer(numVisTrianglesPointer, value); }
        }

        public static double num_actions
        {
            get { return Conversion.getDoubleFromVarPointer(numActionsPointer); }
            set { Conversion.setDoubleToVarPointer(numActionsPointer, value); }
        }

        /// <summary>
        /// Double pair on connectionPointer; the value is passed through untouched in both
        /// directions.
        /// </summary>
        public static double connection
        {
            get { return Conversion.getDoubleFromVarPointer(connectionPointer); }
            set { Conversion.setDoubleToVarPointer(connectionPointer, value); }
        }

        public static double dplay_maxclients
        {
            get { return Conversion.getDoubleFromVarPointer(dplayMaxClientsPointer); }
            set { Conversion.setDoubleToVarPointer(dplayMaxClientsPointer, value); }
        }

        public static double dplay_unreliable
        {
            get { return Conversion.getDoubleFromVarPointer(dplayUnreliablePointer); }
            set { Conversion.setDoubleToVarPointer(dplayUnreliablePointer, value); }
        }

        public static double dplay_smooth
        {
            get { return Conversion.getDoubleFromVarPointer(dplaySmoothPointer); }
            set { Conversion.setDoubleToVarPointer(dplaySmoothPointer, value); }
        }

        public static double dplay_localfunction
        {
            get { return Conversion.getDoubleFromVarPointer(dplayLocalFunctionPointer); }
            set { Conversion.setDoubleToVarPointer(dplayLocalFunctionPointer, value); }
        }

        /// <summary>
        /// Getter only, although the dplay_ properties around it can be written. Assigning
        /// dplay_compression does not compile.
        /// </summary>
        public static double dplay_compression
        {
            get { return Conversion.getDoubleFromVarPointer(dplayCompressionPointer); }
        }

        public static double dplay_pingrate
        {
            get { return Conversion.getDoubleFromVarPointer(dplayPingRatePointer); }
            set { Conversion.setDoubleToVarPointer(dplayPingRatePointer, value); }
        }

        public static double dplay_entrate
        {
            get { return Conversion.getDoubleFromVarPointer(dplayEntRatePointer); }
            set { Conversion.setDoubleToVarPointer(dplayEntRatePointer, value); }
        }

        public static double dplay_packetsize
        {
            get { return Conversion.getDoubleFromVarPointer(dplayPacketSizePointer); }
            set { Conversion.setDoubleToVarPointer(dplayPacketSizePointer, value); }
        }

        public static double dplay_timeout
        {
            get { return Conversion.getDoubleFromVarPointer(dplayTimeoutPointer); }
            set { Conversion.setDoubleToVarPointer(dplayTimeoutPointer, value); }
        }

        /// <summary>
        /// Start of a run of getter-only dplay_ values, dplay_latency through dplay_bpsreliable.
        /// Each reads its own field on every call.
        /// </summary>
        public static double dplay_latency
        {
            get { return Conversion.getDoubleFromVarPointer(dplayLatencyPointer); }
        }

        public static double dplay_bps
        {
            get { return Conversion.getDoubleFromVarPointer(dplayBpsPointer); }
        }

        public static double dplay_bpspeak
        {
            get { return Conversion.getDoubleFromVarPointer(dplayBpsPeakPointer); }
        }

        public static double dplay_bpsunreliable
        {
            get { return Conversion.getDoubleFromVarPointer(dplayBpsUnreliablePointer); }
        }

        public static double dplay_bpsreliable
        {
            get { return Conversion.getDoubleFromVarPointer(dplayBpsReliablePointer); }
        }

        /// <summary>
        /// Writable again, like the dplay_ settings before dplay_latency.
        /// </summary>
        public static double dplay_diag
        {
            get { return Conversion.getDoubleFromVarPointer(dplayDiagPointer); }
            set { Conversion.setDoubleToVarPointer(dplayDiagPointer, value); }
        }

        /// <summary>
        /// Read-only count; there is no setter to change it from managed code.
        /// </summary>
        public static double num_clients
        {
            get { return Conversion.getDoubleFromVarPointer(numClientsPointer); }
        }

        public static double dplay_encrypt
        {
            get { return Conversion.getDoubleFromVarPointer(dplayEncryptPointer); }
            set { Conversion.setDoubleToVarPointer(dplayEncryptPointer, value); }
        }

        public static double dplay_port
        {
            get { return Conversion.getDoubleFromVarPointer(dplayPortPointer); }
            set { Conversion.setDoubleToVarPointer(dplayPortPointer, value); }
        }

        /// <summary>
        /// dplay_id and dplay_status below are both getter-only doubles read straight from their
        /// fields.
        /// </summary>
        public static double dplay_id
        {
            get { return Conversion.getDoubleFromVarPointer(dplayIdPointer); }
        }

        public static double dplay_status
        {
            get { return Conversion.getDoubleFromVarPointer(dplayStatusPointer); }
        }

        /// <summary>
        /// Volume setters forward any double unchanged, so out-of-range values are not clipped in
        /// this class.
        /// </summary>
        public static double sound_vol
        {
            get { return Conversion.getDoubleFromVarPointer(soundVolPointer); }
            set { Conversion.setDoubleToVarPointer(soundVolPointer, value); }
        }

        public static double cdaudio_vol
        {
            get { return Conversion.getDoubleFromVarPointer(cdAudioVolPointer); }
            set { Conversion.setDoubleToVarPointer(cdAudioVolPointer, value); }
        }

        public static double midi_vol
        {
            get { return Conversion.getDoubleFromVarPointer(midiVolPointer); }
            set { Conversion.setDoubleToVarPointer(midiVolPointer, value); }
        }

        /// <summary>
        /// Held as a double like the other scalars. A caller that stores a whole-number handle here
        /// gets back whatever double getDoubleFromVarPointer returns for mediaHandlePointer.
        /// </summary>
        public static double media_handle
        {
            get { return Conversion.getDoubleFromVarPointer(mediaHandlePointer); }
            set { Conversion.setDoubleToVarPointer(mediaHandlePointer, value); }
        }

        public static double media_layer
        {
            get { return Conversion.getDoubleFromVarPointer(mediaLayerPointer); }
            set { Conversion.setDoubleToVarPointer(mediaLayerPointer, value); }
        }

        /// <summary>
        /// Read-only count, fetched from numMediaStreamsPointer on each access.
        /// </summary>
        public static double num_mediastreams
        {
            get { return Conversion.getDoubleFromVarPointer(numMediaStreamsPointer); }
        }

        public static double doppler_factor
        {
            get { return Conversion.getDoubleFromVarPointer(dopplerFactorPointer); }
            set { Conversion.setDoubleToVarPointer(dopplerFactorPointer, value); }
        }

        public static double master_vol
        {
            get { return Conversion.getDoubleFromVarPointer(masterVolPointer); }
            set { Conversion.setDoubleToVarPointer(masterVolPointer, value); }
        }

        public static double video_alpha
        {
            get { return Conversion.getDoubleFromVarPointer(videoAlphaPointer); }
            set { Conversion.setDoubleToVarPointer(videoAlphaPointer, value); }
        }

        /// <summary>
        /// Double pair. Any numeric mode value goes through setDoubleToVarPointer without being
        /// checked against a set of allowed values here.
        /// </summary>
        public static double collision_mode
        {
            get { return Conversion.getDoubleFromVarPointer(collisionModePointer); }
            set { Conversion.setDoubleToVarPointer(collisionModePointer, value); }
        }

        public static double move_friction
        {
            get { return Conversion.getDoubleFromVarPointer(moveFrictionPointer); }
            set { Conversion.setDoubleToVarPointer(moveFrictionPointer, value); }
        }

        /// <summary>
        /// Vector counterpart of the Color pattern: getIntPtrFromIntPtr on normalPointer, then
        /// Vector.createFromPointer, with no setter.
        /// </summary>
        public static Vector normal
        {
            // createFromPointer runs again on each read. Code that needs the value at two moments
            // should read the property each time rather than rely on a kept object, since this
            // class promises neither behaviour.
            get { return Vector.createFromPointer(Conversion.getIntPtrFromIntPtr(normalPointer)); }
        }

        public static Vector bounce
        {
            get { return Vector.createFromPointer(Conversion.getIntPtrFromIntPtr(bouncePointer)); }
        }

        public static Vector target
        {
            get { return Vector.createFromPointer(Conversion.getIntPtrFromIntPtr(targetPointer)); }
        }

        /// <summary>
        /// Same Vector path as normal, bounce and target, each using its own field.
        /// </summary>
        public static Vector vglide
        {
            get { return Vector.createFromPointer(Conversion.getIntPtrFromIntPtr(vGlidePointer)); }
        }

        /// <summary>
        /// in_passable, on_passable and in_solid are getter-only doubles. They are not bools even
        /// though they are read like yes/no values.
        /// </summary>
        public static double in_passable
        {
            get { return Conversion.getDoubleFromVarPointer(inPassablePointer); }
        }

        public static double on_passable
        {
            get { return Conversion.getDoubleFromVarPointer(onPassablePointer); }
        }

        public static double in_solid
        {
            get { return Conversion.getDoubleFromVarPointer(inSolidPointer); }
        }

        /// <summary>
        /// Read-only Color built the same way as sky_color, from texColorPointer.
        /// </summary>
        public static Color tex_color
        {
            get { return Color.createFromPointer(Conversion.getIntPtrFromIntPtr(texColorPointer)); }
        }

        public static double tex_fog
        {
            get { return Conversion.getDoubleFromVarPointer(texFogPointer); }
            set { Conversion.setDoubleToVarPointer(texFogPointer, value); }
        }

        /// <summary>
        /// tex_flag1 to tex_flag8 are writable doubles using the var pointer helpers. They do not
        /// use getFlag and bool the way the key_ properties do, so callers assign numbers, not true
        /// or false.
        /// </summary>
        public static double tex_flag1
        {
            get { return Conversion.getDoubleFromVarPointer(texFlag1Pointer); }
            set { Conversion.setDoubleToVarPointer(texFlag1Pointer, value); }
        }

        public static double tex_flag2
        {
            get { return Conversion.getDoubleFromVarPointer(texFlag2Pointer); }
            set { Conversion.setDoubleToVarPointer(texFlag2Pointer, value); }
        }

        public static double tex_flag3
        {
            get { return Conversion.getDoubleFromVarPointer(texFlag3Pointer); }
            set { Conversion.setDoubleToVarPointer(texFlag3Pointer, value); }
        }

        public static double tex_flag4
        {
            get { return Conversion.getDoubleFromVarPointer(texFlag4Pointer); }
            set { Conversion.setDoubleToVarPointer(texFlag4Pointer, value); }
        }

        public static double tex_flag5
        {
            get { return Conversion.getDoubleFromVarPointer(texFlag5Pointer); }
            set { Conversion.setDoubleToVarPointer(texFlag5Pointer, value); }
        }

        public static double tex_flag6
        {
            get { return Conversion.getDoubleFromVarPointer(texFlag6Pointer); }
            set { Conversion.setDoubleToVarPointer(texFlag6Pointer, value); }
        }

        public static double tex_flag7
        {
            get { return Conversion.getDoubleFromVarPointer(texFlag7Pointer); }
            set { Conversion.setDoubleToVarPointer(texFlag7Pointer, value); }
        }

        public static double tex_flag8
        {
            get { return Conversion.getDoubleFromVarPointer(texFlag8Pointer); }
            set { Conversion.setDoubleToVarPointer(texFlag8Pointer, value); }
        }

        /// <summary>
        /// Writable double pair; whatever is stored is forwarded without change.
        /// </summary>
        public static double trace_hit
        {
            get { return Conversion.getDoubleFromVarPointer(traceHitPointer); }
            set { Conversion.setDoubleToVarPointer(traceHitPointer, value); }
        }

        /// <summary>
        /// num_bodies and num_contacts are getter-only counts, read from their fields on each
        /// access.
        /// </summary>
        public static double num_bodies
        {
            get { return Conversion.getDoubleFromVarPointer(numBodiesPointer); }
        }

        public static double num_contacts
        {
            get { return Conversion.getDoubleFromVarPointer(numContactsPointer); }
        }

        /// <summary>
        /// Physics settings from here to ph_check_distance are writable doubles using the same
        /// unchecked forwarding as the rest.
        /// </summary>
        public static double ph_iterations
        {
            get { return Conversion.getDoubleFromVarPointer(phIterationsPointer); }
            set { Conversion.setDoubleToVarPointer(phIterationsPointer, value); }
        }

        public static double ph_fps_max_lock
        {
            get { return Conversion.getDoubleFromVarPointer(phFpsMaxLockPointer); }
            set { Conversion.setDoubleToVarPointer(phFpsMaxLockPointer, value); }
        }

        public static double move_min_z
        {
            get { return Conversion.getDoubleFromVarPointer(moveMinZPointer); }
            set { Conversion.setDoubleToVarPointer(moveMinZPointer, value); }
        }

        /// <summary>
        /// A double, not a bool, so callers set it with numbers such as 0 or 1, which are passed on
        /// as given.
        /// </summary>
        public static double disable_z_glide
        {
            get { return Conversion.getDoubleFromVarPointer(disableZGlidePointer); }
            set { Conversion.setDoubleToVarPointer(disableZGlidePointer, value); }
        }

        public static double ph_max_contacts
        {
            get { return Conversion.getDoubleFromVarPointer(phMaxContactsPointer); }
            set { Conversion.setDoubleToVarPointer(phMaxContactsPointer, value); }
        }

        public static double ph_check_distance
        {
            get { return Conversion.getDoubleFromVarPointer(phCheckDistancePointer); }
            set { Conversion.setDoubleToVarPointer(phCheckDistancePointer, value); }
        }

        /// <summary>
        /// Key pattern, repeated for every key_ property: the field goes through
        /// getIntPtrFromIntPtr, and that result plus ON_AS_FLAG goes to getFlag, whose bool is
        /// returned. There is no setter, so keys can only be polled.
        /// </summary>
        public static bool key_bksp {
            // Every key_ property passes the same ON_AS_FLAG argument, so changing that constant
            // changes how all of them are read.
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyBkspPointer), ON_AS_FLAG); }
        }

        public static bool key_enter
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyEnterPointer), ON_AS_FLAG); }
        }

        public static bool key_esc
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyEscPointer), ON_AS_FLAG); }
        }

        public static bool key_alt
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyAltPointer), ON_AS_FLAG); }
        }

        public static bool key_ctrl
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyCtrlPointer), ON_AS_FLAG); }
        }

        public static bool key_shiftl
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyShiftlPointer), ON_AS_FLAG); }
        }

        public static bool key_shiftr
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyShiftrPointer), ON_AS_FLAG); }
        }

        public static bool key_space
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keySpacePointer), ON_AS_FLAG); }
        }

        public static bool key_tab
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyTabPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// key_f1 to key_f12 repeat the key pattern, each with its own field. Copying one for a new
        /// key needs both the property name and the field name changed.
        /// </summary>
        public static bool key_f1
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyF1Pointer), ON_AS_FLAG); }
        }

        public static bool key_f2
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyF2Pointer), ON_AS_FLAG); }
        }

        public static bool key_f3
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyF3Pointer), ON_AS_FLAG); }
        }

        public static bool key_f4
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyF4Pointer), ON_AS_FLAG); }
        }

        public static bool key_f5
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyF5Pointer), ON_AS_FLAG); }
        }

        public static bool key_f6
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyF6Pointer), ON_AS_FLAG); }
        }

        public static bool key_f7
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyF7Pointer), ON_AS_FLAG); }
        }

        public static bool key_f8
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyF8Pointer), ON_AS_FLAG); }
        }

        public static bool key_f9
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyF9Pointer), ON_AS_FLAG); }
        }

        public static bool key_f10
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyF10Pointer), ON_AS_FLAG); }
        }

        public static bool key_f11
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyF11Pointer), ON_AS_FLAG); }
        }

        public static bool key_f12
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyF12Pointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// The letter keys follow from key_a onward in the same form, each polling its own pointer
        /// through getFlag.
        /// </summary>
        public static bool key_a
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyAPointer), ON_AS_FLAG); }
        }

        public static bool key_b
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyBPointer), ON_AS_FLAG); }
        }

        public static bool key_c
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyCPointer), ON_AS_FLAG); }
        }

        public static bool key_d
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyDPointer), ON_AS_FLAG); }
        }

        public static bool key_e
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyEPointer), ON_AS_FLAG); }
        }

        public static bool key_f
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyFPointer), ON_AS_FLAG); }
        }

        public static bool key_g
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyGPointer), ON_AS_FLAG); }
        }

        public static bool key_h
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyHPointer), ON_AS_FLAG); }
        }

        public static bool key_i
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyIPointer), ON_AS_FLAG); }
        }

        public static bool key_j
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyJPointer), ON_AS_FLAG); }
        }

        public static bool key_k
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyKPointer), ON_AS_FLAG); }
        }

        public static bool key_l
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyLPointer), ON_AS_FLAG); }
        }

        public static bool key_m
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyMPointer), ON_AS_FLAG); }
        }

        /// <summary>
        /// Nothing is latched in this class, so the result is whatever getFlag reports at the
        /// moment of the call. Two reads of key_n may differ.
        /// </summary>
        public static bool key_n
        {
            get { return Conversion.getFlag(Conversion.getIntPtrFromIntPtr(keyNPointer), ON_AS_FLAG); }
        }
    }
}
