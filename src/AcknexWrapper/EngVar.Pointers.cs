/*
 * Declares the private static storage of EngVar and gives every slot its starting value; there is
 * no logic here. There are 581 IntPtr fields that start at IntPtr.Zero. Between them sit 137
 * Scheduler.NativeEventHandler fields and one Scheduler.EventOnMessageReference field, all
 * starting at null. Because the class is static and the fields are not readonly, there is one copy
 * of each, and only code inside EngVar can replace it. The IntPtr fields named on… and render…
 * share their name stems one to one with the handler fields, so each event's address slot and
 * handler slot can be found by name.
 */
using System;

namespace AcknexWrapper
{
    public static partial class EngVar {
        /// <summary>
        /// With no access modifier written, each field in this class body is private. Being static,
        /// it belongs to the type rather than to any instance, which a static class cannot have
        /// anyway. Every method of EngVar that names engVarPointer or any neighbor reads and writes
        /// the same single slot, and no code outside EngVar can refer to it by name in source.
        /// </summary>
        static IntPtr             engVarPointer = IntPtr.Zero;
        /// <summary>
        /// IntPtr.Zero equals default(IntPtr), which is the value the runtime stores in a static
        /// IntPtr field before any initializer runs. These explicit initializers therefore document
        /// the starting state without changing it, and dropping one would leave behavior as it is.
        /// A read of any slot before something assigns it yields zero.
        /// </summary>
        static IntPtr             versionPointer = IntPtr.Zero;
        static IntPtr             editionPointer = IntPtr.Zero;
        static IntPtr             compatibilityPointer = IntPtr.Zero;
        static IntPtr             logoPointer = IntPtr.Zero;
        static IntPtr             nexusPointer = IntPtr.Zero;
        /// <summary>
        /// Static field initializers run in textual order within one declaration, before any static
        /// constructor body, and by the time the type is first used. Their order relative to
        /// initializers in another partial declaration of the same class is not specified by C#.
        /// That cannot matter here, because every initializer is a constant with no side effect and
        /// none reads another field.
        /// </summary>
        static IntPtr             eventTypePointer = IntPtr.Zero;
        static IntPtr             warnLevelPointer = IntPtr.Zero;
        static IntPtr             freezeModePointer = IntPtr.Zero;
        static IntPtr             debugModePointer = IntPtr.Zero;
        static IntPtr             debugExternalPointer = IntPtr.Zero;
        /// <summary>
        /// The slot stores only a bare address. IntPtr carries no record of the size, layout or
        /// type of whatever lies at that address. Whoever reads through the slot must decide how
        /// many bytes to take and how to interpret them; the declaration itself enforces nothing
        /// about that.
        /// </summary>
        static IntPtr             lastErrorPointer = IntPtr.Zero;
        static IntPtr             runModePointer = IntPtr.Zero;
        static IntPtr             patchPointer = IntPtr.Zero;
        /// <summary>
        /// These fields are neither volatile nor guarded by a lock in their declarations. In .NET,
        /// a single read or write of an aligned IntPtr field is atomic, so a reader never sees half
        /// of an address. Nothing declared here orders a write on one thread against a read on
        /// another, though.
        /// </summary>
        static IntPtr             resultPointer = IntPtr.Zero;
        static IntPtr             maxNexusPointer = IntPtr.Zero;
        static IntPtr             diagModePointer = IntPtr.Zero;
        static IntPtr             recordModePointer = IntPtr.Zero;
        /// <summary>
        /// IntPtr is four bytes wide in a 32-bit process and eight in a 64-bit one. Each slot is
        /// therefore sized to hold any address of the running process. The width is fixed once the
        /// process starts and is the same for every IntPtr field in this class.
        /// </summary>
        static IntPtr             timeStepPointer = IntPtr.Zero;
        static IntPtr             timeFactorPointer = IntPtr.Zero;
        static IntPtr             timeSmoothPointer = IntPtr.Zero;
        static IntPtr             timeFramePointer = IntPtr.Zero;
        static IntPtr             totalTicksPointer = IntPtr.Zero;
        static IntPtr             totalSecsPointer = IntPtr.Zero;
        static IntPtr             totalFramesPointer = IntPtr.Zero;
        static IntPtr             fpsMaxPointer = IntPtr.Zero;
        static IntPtr             fpsMinPointer = IntPtr.Zero;
        static IntPtr             fpsLockPointer = IntPtr.Zero;
        /// <summary>
        /// The run of time… fields from timeActionsPointer down to timeDrawPointer is fourteen
        /// independent slots. They are separate from timeStepPointer, timeFactorPointer,
        /// timeSmoothPointer and timeFramePointer above. Nothing in the declarations ties any of
        /// them to a common base address, so assigning one never moves another.
        /// </summary>
        static IntPtr             timeActionsPointer = IntPtr.Zero;
        static IntPtr             timeLevelPointer = IntPtr.Zero;
        static IntPtr             timeEntitiesPointer = IntPtr.Zero;
        static IntPtr             timeEffectsPointer = IntPtr.Zero;
        static IntPtr             timePFuncsPointer = IntPtr.Zero;
        static IntPtr             timePortalsPointer = IntPtr.Zero;
        static IntPtr             timeSkyPointer = IntPtr.Zero;
        static IntPtr             timeClientPointer = IntPtr.Zero;
        static IntPtr             timeServerPointer = IntPtr.Zero;
        static IntPtr             timePanelsPointer = IntPtr.Zero;
        static IntPtr             timeUpdatePointer = IntPtr.Zero;
        static IntPtr             timePhysicsPointer = IntPtr.Zero;
        static IntPtr             timeIdlePointer = IntPtr.Zero;
        static IntPtr             timeDrawPointer = IntPtr.Zero;
        /// <summary>
        /// The sys… values are declared as separate fields rather than as an array or a struct.
        /// Each one is read and written by its own name, and no index arithmetic leads from
        /// sysSecondsPointer to sysMinutesPointer or any other neighbor. Adding another such value
        /// means adding another declaration.
        /// </summary>
        static IntPtr             sysSecondsPointer = IntPtr.Zero;
        static IntPtr             sysMinutesPointer = IntPtr.Zero;
        static IntPtr             sysHoursPointer = IntPtr.Zero;
        static IntPtr             sysDayPointer = IntPtr.Zero;
        static IntPtr             sysMonthPointer = IntPtr.Zero;
        static IntPtr             sysYearPointer = IntPtr.Zero;
        static IntPtr             sysDowPointer = IntPtr.Zero;
        static IntPtr             sysDoyPointer = IntPtr.Zero;
        static IntPtr             sysMemoryPointer = IntPtr.Zero;
        static IntPtr             sysWinVersionPointer = IntPtr.Zero;
        /// <summary>
        /// Fields with the joy2 prefix, such as joy2RawPointer, are separate from their unprefixed
        /// counterparts, such as joyRawPointer. Each pair shares only its naming pattern. Assigning
        /// one leaves the other holding whatever it held before, which is IntPtr.Zero until
        /// something sets it.
        /// </summary>
        static IntPtr             enableJoystickPointer = IntPtr.Zero;
        static IntPtr             numJoysticksPointer = IntPtr.Zero;
        static IntPtr             joyForcePointer = IntPtr.Zero;
        static IntPtr             joyRawPointer = IntPtr.Zero;
        static IntPtr             joyRotPointer = IntPtr.Zero;
        static IntPtr             joyHatPointer = IntPtr.Zero;
        static IntPtr             joy2RawPointer = IntPtr.Zero;
        static IntPtr             joy2RotPointer = IntPtr.Zero;
        static IntPtr             joy2HatPointer = IntPtr.Zero;
        /// <summary>
        /// joyButtonsPointer and joy2ButtonsPointer follow the same split: two distinct slots with
        /// no declared link. They are also unrelated by declaration to the numbered joy1Pointer
        /// through joy12Pointer and joy2_1Pointer through joy2_12Pointer fields further down.
        /// </summary>
        static IntPtr             joyButtonsPointer = IntPtr.Zero;
        static IntPtr             joy2ButtonsPointer = IntPtr.Zero;
        static IntPtr             enableMousePointer = IntPtr.Zero;
        static IntPtr             mouseModePointer = IntPtr.Zero;
        static IntPtr             mouseForcePointer = IntPtr.Zero;
        static IntPtr             mousePosPointer = IntPtr.Zero;
        static IntPtr             mouseSpotPointer = IntPtr.Zero;
        /// <summary>
        /// This name is the stem mousePointer followed by the Pointer suffix that every IntPtr
        /// field in this class carries. The declaration is one IntPtr like its neighbors. Nothing
        /// in it makes this slot any more an address of an address than the other fields are.
        /// </summary>
        static IntPtr             mousePointerPointer = IntPtr.Zero;
        static IntPtr             mouseRangePointer = IntPtr.Zero;
        static IntPtr             mouseTimePointer = IntPtr.Zero;
        static IntPtr             mouseMovingPointer = IntPtr.Zero;
        static IntPtr             mouseCalmPointer = IntPtr.Zero;
        static IntPtr             mouseSyncPointer = IntPtr.Zero;
        static IntPtr             mouseValidPointer = IntPtr.Zero;
        static IntPtr             mickeyPointer = IntPtr.Zero;
        static IntPtr             mouseCursorPointer = IntPtr.Zero;
        static IntPtr             mousePos3DPointer = IntPtr.Zero;
        static IntPtr             mouseDir3DPointer = IntPtr.Zero;
        static IntPtr             enableKeyPointer = IntPtr.Zero;
        static IntPtr             keyForcePointer = IntPtr.Zero;
        /// <summary>
        /// shiftSensePointer, keyShiftPointer, and further down keyShiftlPointer and
        /// keyShiftrPointer are four distinct fields whose names differ by a letter or two. All
        /// have the same type, so the compiler accepts any of them wherever an IntPtr fits. A slip
        /// among them still compiles and simply reads or writes a different slot.
        /// </summary>
        static IntPtr             shiftSensePointer = IntPtr.Zero;
        static IntPtr             keyShiftPointer = IntPtr.Zero;
        static IntPtr             keyAnyPointer = IntPtr.Zero;
        static IntPtr             keyLastPressedPointer = IntPtr.Zero;
        static IntPtr             textOutlinePointer = IntPtr.Zero;
        static IntPtr             decalClipPointer = IntPtr.Zero;
        /// <summary>
        /// Renaming or removing a private field like this one only affects code inside EngVar. No
        /// other type can name it in source, so a compile of this class alone shows every use that
        /// a rename would have to update.
        /// </summary>
        static IntPtr             videoAspectPointer = IntPtr.Zero;
        static IntPtr             videoModePointer = IntPtr.Zero;
        static IntPtr             videoScreenPointer = IntPtr.Zero;
        static IntPtr             screenSizePointer = IntPtr.Zero;
        static IntPtr             screenColorPointer = IntPtr.Zero;
        static IntPtr             windowFocusPointer = IntPtr.Zero;
        static IntPtr             videoGammaPointer = IntPtr.Zero;
        static IntPtr             windowPosPointer = IntPtr.Zero;
        /// <summary>
        /// Many of the following names begin with d3d. That prefix is only part of each identifier:
        /// the compiler groups nothing by prefix. These fields sit interleaved with unprefixed ones
        /// such as mipLevelsPointer and effectLodPointer, with no difference in type or storage.
        /// </summary>
        static IntPtr             d3dAntiAliasPointer = IntPtr.Zero;
        static IntPtr             mipLevelsPointer = IntPtr.Zero;
        static IntPtr             ambientColorPointer = IntPtr.Zero;
        static IntPtr             d3dCapsPointer = IntPtr.Zero;
        static IntPtr             d3dFlagsPointer = IntPtr.Zero;
        static IntPtr             d3dLightresPointer = IntPtr.Zero;
        static IntPtr             d3dLinesPointer = IntPtr.Zero;
        static IntPtr             d3dAnisotropyPointer = IntPtr.Zero;
        static IntPtr             d3dInstancingPointer = IntPtr.Zero;
        static IntPtr             d3dLockablePointer = IntPtr.Zero;
        static IntPtr             effectLodPointer = IntPtr.Zero;
        static IntPtr             d3dAutoTransparencyPointer = IntPtr.Zero;
        static IntPtr             d3dAutoMaterialPointer = IntPtr.Zero;
        static IntPtr             d3dShaderVersionPointer = IntPtr.Zero;
        /// <summary>
        /// Because the field is not readonly, any code inside EngVar can assign it at any time.
        /// That includes setting it back to IntPtr.Zero, and the declaration places no limit on how
        /// many times that happens.
        /// </summary>
        static IntPtr             shadowOffsetPointer = IntPtr.Zero;
        static IntPtr             shadowThresholdPointer = IntPtr.Zero;
        static IntPtr             shadowRangePointer = IntPtr.Zero;
        static IntPtr             shadowStencilPointer = IntPtr.Zero;
        static IntPtr             d3dShadowDepthPointer = IntPtr.Zero;
        static IntPtr             d3dAlphaDepthPointer = IntPtr.Zero;
        static IntPtr             shadowLodPointer = IntPtr.Zero;
        static IntPtr             d3dTexSmapsPointer = IntPtr.Zero;
        static IntPtr             d3dTexBmapsPointer = IntPtr.Zero;
        static IntPtr             d3dTexSkinsPointer = IntPtr.Zero;
        static IntPtr             d3dTexSurfsPointer = IntPtr.Zero;
        static IntPtr             d3dAlphaRefPointer = IntPtr.Zero;
        static IntPtr             d3dTexFreePointer = IntPtr.Zero;
        static IntPtr             d3dTexDepthPointer = IntPtr.Zero;
        static IntPtr             d3dTexLimitPointer = IntPtr.Zero;
        static IntPtr             d3dEntSortPointer = IntPtr.Zero;
        static IntPtr             d3dNearSpritesPointer = IntPtr.Zero;
        static IntPtr             d3dMipMappingPointer = IntPtr.Zero;
        static IntPtr             d3dNearModelsPointer = IntPtr.Zero;
        static IntPtr             d3dTripleBufferPointer = IntPtr.Zero;
        static IntPtr             d3dLodFactorPointer = IntPtr.Zero;
        static IntPtr             d3dPointLightFallOffPointer = IntPtr.Zero;
        static IntPtr             d3dSpotLightFallOffPointer = IntPtr.Zero;
        static IntPtr             d3dSpotLightConePointer = IntPtr.Zero;
        static IntPtr             treeRangePointer = IntPtr.Zero;
        static IntPtr             clipFactorPointer = IntPtr.Zero;
        static IntPtr             clipParticlesPointer = IntPtr.Zero;
        static IntPtr             d3dNearDecalsPointer = IntPtr.Zero;
        static IntPtr             floorRangePointer = IntPtr.Zero;
        static IntPtr             particleModePointer = IntPtr.Zero;
        static IntPtr             mipShadedPointer = IntPtr.Zero;
        static IntPtr             mipFlatPointer = IntPtr.Zero;
        static IntPtr             mipSpritesPointer = IntPtr.Zero;
        static IntPtr             shadowModePointer = IntPtr.Zero;
        /// <summary>
        /// Comparing a slot with IntPtr.Zero is the only test these declarations offer for telling
        /// whether it has been set. A slot that was never assigned and a slot deliberately assigned
        /// a zero address hold the same value and cannot be told apart.
        /// </summary>
        static IntPtr             maxParticlesPointer = IntPtr.Zero;
        static IntPtr             maxEntitiesPointer = IntPtr.Zero;
        static IntPtr             maxLightsPointer = IntPtr.Zero;
        static IntPtr             skyColorPointer = IntPtr.Zero;
        static IntPtr             maxBonesPointer = IntPtr.Zero;
        static IntPtr             skyBlendPointer = IntPtr.Zero;
        static IntPtr             d3dSkyDepthPointer = IntPtr.Zero;
        static IntPtr             skyCurvePointer = IntPtr.Zero;
        static IntPtr             skyClipPointer = IntPtr.Zero;
        static IntPtr             terrainChunkPointer = IntPtr.Zero;
        static IntPtr             terrainLodPointer = IntPtr.Zero;
        static IntPtr             numLightsPointer = IntPtr.Zero;
        static IntPtr             numSoundsPointer = IntPtr.Zero;
        static IntPtr             sunLightPointer = IntPtr.Zero;
        static IntPtr             sunColorPointer = IntPtr.Zero;
        static IntPtr             sunAnglePointer = IntPtr.Zero;
        static IntPtr             sunPosPointer = IntPtr.Zero;
        static IntPtr             preloadModePointer = IntPtr.Zero;
        static IntPtr             fogColorPointer = IntPtr.Zero;
        /// <summary>
        /// The four fog color slots are numbered fields, d3dFogColor1Pointer through
        /// d3dFogColor4Pointer, rather than one array. They are distinct from fogColorPointer just
        /// above. Code that walks them has to name each field, and a fifth would need a new
        /// declaration rather than a larger length.
        /// </summary>
        static IntPtr             d3dFogColor1Pointer = IntPtr.Zero;
        static IntPtr             d3dFogColor2Pointer = IntPtr.Zero;
        static IntPtr             d3dFogColor3Pointer = IntPtr.Zero;
        static IntPtr             d3dFogColor4Pointer = IntPtr.Zero;
        static IntPtr             maxPathsPointer = IntPtr.Zero;
        static IntPtr             texCyclesPointer = IntPtr.Zero;
        static IntPtr             detailSizePointer = IntPtr.Zero;
        static IntPtr             posResolutionPointer = IntPtr.Zero;
        static IntPtr             texSharePointer = IntPtr.Zero;
        static IntPtr             mapSubEntsPointer = IntPtr.Zero;
        /// <summary>
        /// IntPtr equality compares only the stored values. Two of these count slots holding the
        /// same address compare equal even though they are different fields, and the comparison
        /// says nothing about which field either value came from.
        /// </summary>
        static IntPtr             numParticlesPointer = IntPtr.Zero;
        static IntPtr             numEntitiesPointer = IntPtr.Zero;
        static IntPtr             numVisEntsPointer = IntPtr.Zero;
        static IntPtr             numVisMapPolysPointer = IntPtr.Zero;
        static IntPtr             numVisEntPolysPointer = IntPtr.Zero;
        static IntPtr             numVisTrianglesPointer = IntPtr.Zero;
        static IntPtr             numActionsPointer = IntPtr.Zero;
        /// <summary>
        /// The dplay… fields run from dplayMaxClientsPointer to dplayStatusPointer, with
        /// numClientsPointer placed among them without that prefix. Position in this list carries
        /// no meaning at runtime: the runtime lays out static storage itself. Regrouping or
        /// reordering these declarations changes readability only.
        /// </summary>
        static IntPtr             connectionPointer = IntPtr.Zero;
        static IntPtr             dplayMaxClientsPointer = IntPtr.Zero;
        static IntPtr             dplayUnreliablePointer = IntPtr.Zero;
        static IntPtr             dplaySmoothPointer = IntPtr.Zero;
        static IntPtr             dplayLocalFunctionPointer = IntPtr.Zero;
        static IntPtr             dplayCompressionPointer = IntPtr.Zero;
        static IntPtr             dplayPingRatePointer = IntPtr.Zero;
        static IntPtr             dplayEntRatePointer = IntPtr.Zero;
        static IntPtr             dplayPacketSizePointer = IntPtr.Zero;
        static IntPtr             dplayTimeoutPointer = IntPtr.Zero;
        static IntPtr             dplayLatencyPointer = IntPtr.Zero;
        static IntPtr             dplayBpsPointer = IntPtr.Zero;
        static IntPtr             dplayBpsPeakPointer = IntPtr.Zero;
        static IntPtr             dplayBpsReliablePointer = IntPtr.Zero;
        static IntPtr             dplayBpsUnreliablePointer = IntPtr.Zero;
        static IntPtr             dplayDiagPointer = IntPtr.Zero;
        static IntPtr             numClientsPointer = IntPtr.Zero;
        static IntPtr             dplayEncryptPointer = IntPtr.Zero;
        static IntPtr             dplayPortPointer = IntPtr.Zero;
        static IntPtr             dplayIdPointer = IntPtr.Zero;
        static IntPtr             dplayStatusPointer = IntPtr.Zero;
        /// <summary>
        /// An IntPtr holds a number, not ownership. Storing an address here does not allocate the
        /// memory it points at, and overwriting or zeroing the slot does not free that memory.
        /// </summary>
        static IntPtr             soundVolPointer = IntPtr.Zero;
        static IntPtr             cdAudioVolPointer = IntPtr.Zero;
        static IntPtr             midiVolPointer = IntPtr.Zero;
        static IntPtr             mediaHandlePointer = IntPtr.Zero;
        static IntPtr             mediaLayerPointer = IntPtr.Zero;
        static IntPtr             numMediaStreamsPointer = IntPtr.Zero;
        static IntPtr             dopplerFactorPointer = IntPtr.Zero;
        static IntPtr             masterVolPointer = IntPtr.Zero;
        static IntPtr             videoAlphaPointer = IntPtr.Zero;
        static IntPtr             collisionModePointer = IntPtr.Zero;
        static IntPtr             moveFrictionPointer = IntPtr.Zero;
        static IntPtr             normalPointer = IntPtr.Zero;
        static IntPtr             bouncePointer = IntPtr.Zero;
        static IntPtr             targetPointer = IntPtr.Zero;
        static IntPtr             vGlidePointer = IntPtr.Zero;
        /// <summary>
        /// onPassablePointer is an ordinary IntPtr field like its neighbors. Despite its on prefix,
        /// it has no handler field with a matching name below, unlike the on… fields that begin at
        /// onBkspPointer. inPassablePointer and inSolidPointer likewise have no handler partners.
        /// </summary>
        static IntPtr             onPassablePointer = IntPtr.Zero;
        static IntPtr             inPassablePointer = IntPtr.Zero;
        static IntPtr             inSolidPointer = IntPtr.Zero;
        static IntPtr             texColorPointer = IntPtr.Zero;
        static IntPtr             texFogPointer = IntPtr.Zero;
        /// <summary>
        /// texFlag1Pointer through texFlag8Pointer are eight numbered slots rather than an array,
        /// separate from texColorPointer and texFogPointer above. A loop over them must list each
        /// name, because nothing in these declarations links the numbers to storage positions.
        /// </summary>
        static IntPtr             texFlag1Pointer = IntPtr.Zero;
        static IntPtr             texFlag2Pointer = IntPtr.Zero;
        static IntPtr             texFlag3Pointer = IntPtr.Zero;
        static IntPtr             texFlag4Pointer = IntPtr.Zero;
        static IntPtr             texFlag5Pointer = IntPtr.Zero;
        static IntPtr             texFlag6Pointer = IntPtr.Zero;
        static IntPtr             texFlag7Pointer = IntPtr.Zero;
        static IntPtr             texFlag8Pointer = IntPtr.Zero;
        static IntPtr             traceHitPointer = IntPtr.Zero;
        /// <summary>
        /// These slots hold a value type. Copying one into a local variable copies the address
        /// itself, and a later assignment to the field does not update that local copy. Any code
        /// that caches a slot's value keeps the old address until it reads the field again.
        /// </summary>
        static IntPtr             numBodiesPointer = IntPtr.Zero;
        static IntPtr             numContactsPointer = IntPtr.Zero;
        static IntPtr             phIterationsPointer = IntPtr.Zero;
        static IntPtr             phFpsMaxLockPointer = IntPtr.Zero;
        static IntPtr             moveMinZPointer = IntPtr.Zero;
        static IntPtr             disableZGlidePointer = IntPtr.Zero;
        static IntPtr             phMaxContactsPointer = IntPtr.Zero;
        static IntPtr             phCheckDistancePointer = IntPtr.Zero;
        /// <summary>
        /// The key… fields from keyBkspPointer to keyPausePointer follow one fixed order of stems:
        /// Bksp, Enter, Esc and so on to Pause, 88 in all. The on… fields from onBkspPointer and
        /// the handler fields from onBkspEventHandler repeat that same order for these stems. A
        /// stem's three declarations therefore sit at the same offset inside each block; for
        /// example, Cuu is the 48th entry in all three.
        /// </summary>
        static IntPtr             keyBkspPointer = IntPtr.Zero;
        static IntPtr             keyEnterPointer = IntPtr.Zero;
        static IntPtr             keyEscPointer = IntPtr.Zero;
        static IntPtr             keyAltPointer = IntPtr.Zero;
        static IntPtr             keyCtrlPointer = IntPtr.Zero;
        static IntPtr             keyShiftlPointer = IntPtr.Zero;
        static IntPtr             keyShiftrPointer = IntPtr.Zero;
        static IntPtr             keySpacePointer = IntPtr.Zero;
        static IntPtr             keyTabPointer = IntPtr.Zero;
        static IntPtr             keyF1Pointer = IntPtr.Zero;
        static IntPtr             keyF2Pointer = IntPtr.Zero;
        static IntPtr             keyF3Pointer = IntPtr.Zero;
        static IntPtr             keyF4Pointer = IntPtr.Zero;
        static IntPtr             keyF5Pointer = IntPtr.Zero;
        static IntPtr             keyF6Pointer = IntPtr.Zero;
        static IntPtr             keyF7Pointer = IntPtr.Zero;
        static IntPtr             keyF8Pointer = IntPtr.Zero;
        static IntPtr             keyF9Pointer = IntPtr.Zero;
        static IntPtr             keyF10Pointer = IntPtr.Zero;
        static IntPtr             keyF11Pointer = IntPtr.Zero;
        static IntPtr             keyF12Pointer = IntPtr.Zero;
        static IntPtr             keyAPointer = IntPtr.Zero;
        static IntPtr             keyBPointer = IntPtr.Zero;
        static IntPtr             keyCPointer = IntPtr.Zero;
        static IntPtr             keyDPointer = IntPtr.Zero;
        static IntPtr             keyEPointer = IntPtr.Zero;
        static IntPtr             keyFPointer = IntPtr.Zero;
        static IntPtr             keyGPointer = IntPtr.Zero;
        static IntPtr             keyHPointer = IntPtr.Zero;
        static IntPtr             keyIPointer = IntPtr.Zero;
        static IntPtr             keyJPointer = IntPtr.Zero;
        static IntPtr             keyKPointer = IntPtr.Zero;
        static IntPtr             keyLPointer = IntPtr.Zero;
        static IntPtr             keyMPointer = IntPtr.Zero;
        static IntPtr             keyNPointer = IntPtr.Zero;
        static IntPtr             keyOPointer = IntPtr.Zero;
        static IntPtr             keyPPointer = IntPtr.Zero;
        static IntPtr             keyQPointer = IntPtr.Zero;
        static IntPtr             keyRPointer = IntPtr.Zero;
        static IntPtr             keySPointer = IntPtr.Zero;
        static IntPtr             keyTPointer = IntPtr.Zero;
        static IntPtr             keyUPointer = IntPtr.Zero;
        static IntPtr             keyVPointer = IntPtr.Zero;
        static IntPtr             keyWPointer = IntPtr.Zero;
        static IntPtr             keyXPointer = IntPtr.Zero;
        static IntPtr             keyYPointer = IntPtr.Zero;
        static IntPtr             keyZPointer = IntPtr.Zero;
        static IntPtr             keyCuuPointer = IntPtr.Zero;
        static IntPtr             keyCudPointer = IntPtr.Zero;
        static IntPtr             keyCurPointer = IntPtr.Zero;
        static IntPtr             keyCulPointer = IntPtr.Zero;
        static IntPtr             keyPgupPointer = IntPtr.Zero;
        static IntPtr             keyPgdnPointer = IntPtr.Zero;
        static IntPtr             keyHomePointer = IntPtr.Zero;
        static IntPtr             keyEndPointer = IntPtr.Zero;
        static IntPtr             keyInsPointer = IntPtr.Zero;
        static IntPtr             keyDelPointer = IntPtr.Zero;
        static IntPtr             keyCarPointer = IntPtr.Zero;
        static IntPtr             keyCalPointer = IntPtr.Zero;
        static IntPtr             keySlashPointer = IntPtr.Zero;
        static IntPtr             keyEqualsPointer = IntPtr.Zero;
        static IntPtr             keyPeriodPointer = IntPtr.Zero;
        static IntPtr             keyCommaPointer = IntPtr.Zero;
        static IntPtr             keyBracklPointer = IntPtr.Zero;
        static IntPtr             keyBrackrPointer = IntPtr.Zero;
        static IntPtr             keySemicPointer = IntPtr.Zero;
        static IntPtr             keyBkslPointer = IntPtr.Zero;
        static IntPtr             keyAposPointer = IntPtr.Zero;
        static IntPtr             keyMinuscPointer = IntPtr.Zero;
        static IntPtr             keyGravePointer = IntPtr.Zero;
        static IntPtr             keyCapsPointer = IntPtr.Zero;
        static IntPtr             keyScrlkPointer = IntPtr.Zero;
        static IntPtr             keyPlusPointer = IntPtr.Zero;
        /// <summary>
        /// keySzPointer, keyAePointer, keyUePointer and keyOePointer continue the same run. Their
        /// matching on… and handler fields, onSzPointer through onOePointer and onSzEventHandler
        /// through onOeEventHandler, appear at the same offsets in their own blocks.
        /// </summary>
        static IntPtr             keySzPointer = IntPtr.Zero;
        static IntPtr             keyAePointer = IntPtr.Zero;
        static IntPtr             keyUePointer = IntPtr.Zero;
        static IntPtr             keyOePointer = IntPtr.Zero;
        /// <summary>
        /// The digit fields run key1 through key9 and then key0. The on… fields and the handler
        /// fields list the digits in the same order, 1 to 9 and then 0. key0Pointer therefore sits
        /// last in its run even though zero sorts first, and this keeps the same-offset match
        /// intact.
        /// </summary>
        static IntPtr             key1Pointer = IntPtr.Zero;
        static IntPtr             key2Pointer = IntPtr.Zero;
        static IntPtr             key3Pointer = IntPtr.Zero;
        static IntPtr             key4Pointer = IntPtr.Zero;
        static IntPtr             key5Pointer = IntPtr.Zero;
        static IntPtr             key6Pointer = IntPtr.Zero;
        static IntPtr             key7Pointer = IntPtr.Zero;
        static IntPtr             key8Pointer = IntPtr.Zero;
        static IntPtr             key9Pointer = IntPtr.Zero;
        static IntPtr             key0Pointer = IntPtr.Zero;
        static IntPtr             keyPausePointer = IntPtr.Zero;
        /// <summary>
        /// mouseLeftPointer, mouseRightPointer and mouseMiddlePointer appear in left, right, middle
        /// order, and so do onMouseLeftPointer through onMouseMiddlePointer. The handler fields
        /// instead list left, middle, right. The same-offset match that holds for the keyboard
        /// stems therefore breaks for these three.
        /// </summary>
        static IntPtr             mouseLeftPointer = IntPtr.Zero;
        static IntPtr             mouseRightPointer = IntPtr.Zero;
        static IntPtr             mouseMiddlePointer = IntPtr.Zero;
        /// <summary>
        /// joy2Pointer is simply the second field of this numbered run. By declaration it is
        /// unrelated to joy2_1Pointer through joy2_12Pointer below and to joy2RawPointer above; the
        /// underscore is all that separates the names. Both numbered runs stop at 12, and the on…
        /// and handler fields have runs of twelve for each prefix.
        /// </summary>
        static IntPtr             joy1Pointer = IntPtr.Zero;
        static IntPtr             joy2Pointer = IntPtr.Zero;
        static IntPtr             joy3Pointer = IntPtr.Zero;
        static IntPtr             joy4Pointer = IntPtr.Zero;
        static IntPtr             joy5Pointer = IntPtr.Zero;
        static IntPtr             joy6Pointer = IntPtr.Zero;
        static IntPtr             joy7Pointer = IntPtr.Zero;
        static IntPtr             joy8Pointer = IntPtr.Zero;
        static IntPtr             joy9Pointer = IntPtr.Zero;
        static IntPtr             joy10Pointer = IntPtr.Zero;
        static IntPtr             joy11Pointer = IntPtr.Zero;
        static IntPtr             joy12Pointer = IntPtr.Zero;
        static IntPtr             joy2_1Pointer = IntPtr.Zero;
        static IntPtr             joy2_2Pointer = IntPtr.Zero;
        static IntPtr             joy2_3Pointer = IntPtr.Zero;
        static IntPtr             joy2_4Pointer = IntPtr.Zero;
        static IntPtr             joy2_5Pointer = IntPtr.Zero;
        static IntPtr             joy2_6Pointer = IntPtr.Zero;
        static IntPtr             joy2_7Pointer = IntPtr.Zero;
        static IntPtr             joy2_8Pointer = IntPtr.Zero;
        static IntPtr             joy2_9Pointer = IntPtr.Zero;
        static IntPtr             joy2_10Pointer = IntPtr.Zero;
        static IntPtr             joy2_11Pointer = IntPtr.Zero;
        static IntPtr             joy2_12Pointer = IntPtr.Zero;
        /// <summary>
        /// The on… address fields begin here. Every stem from onBkspPointer to onEntRemovePointer,
        /// including the five render stems, has exactly one field below with the same stem and
        /// EventHandler in place of Pointer. The one exception is onMessagePointer, whose partner
        /// is named onMessageEventReference. There are 138 slots on each side.
        /// </summary>
        static IntPtr             onBkspPointer = IntPtr.Zero;
        static IntPtr             onEnterPointer = IntPtr.Zero;
        static IntPtr             onEscPointer = IntPtr.Zero;
        static IntPtr             onAltPointer = IntPtr.Zero;
        static IntPtr             onCtrlPointer = IntPtr.Zero;
        static IntPtr             onShiftlPointer = IntPtr.Zero;
        static IntPtr             onShiftrPointer = IntPtr.Zero;
        static IntPtr             onSpacePointer = IntPtr.Zero;
        static IntPtr             onTabPointer = IntPtr.Zero;
        static IntPtr             onF1Pointer = IntPtr.Zero;
        static IntPtr             onF2Pointer = IntPtr.Zero;
        static IntPtr             onF3Pointer = IntPtr.Zero;
        static IntPtr             onF4Pointer = IntPtr.Zero;
        static IntPtr             onF5Pointer = IntPtr.Zero;
        static IntPtr             onF6Pointer = IntPtr.Zero;
        static IntPtr             onF7Pointer = IntPtr.Zero;
        static IntPtr             onF8Pointer = IntPtr.Zero;
        static IntPtr             onF9Pointer = IntPtr.Zero;
        static IntPtr             onF10Pointer = IntPtr.Zero;
        static IntPtr             onF11Pointer = IntPtr.Zero;
        static IntPtr             onF12Pointer = IntPtr.Zero;
        static IntPtr             onAPointer = IntPtr.Zero;
        static IntPtr             onBPointer = IntPtr.Zero;
        static IntPtr             onCPointer = IntPtr.Zero;
        static IntPtr             onDPointer = IntPtr.Zero;
        static IntPtr             onEPointer = IntPtr.Zero;
        static IntPtr             onFPointer = IntPtr.Zero;
        static IntPtr             onGPointer = IntPtr.Zero;
        static IntPtr             onHPointer = IntPtr.Zero;
        static IntPtr             onIPointer = IntPtr.Zero;
        static IntPtr             onJPointer = IntPtr.Zero;
        static IntPtr             onKPointer = IntPtr.Zero;
        static IntPtr             onLPointer = IntPtr.Zero;
        static IntPtr             onMPointer = IntPtr.Zero;
        static IntPtr             onNPointer = IntPtr.Zero;
        static IntPtr             onOPointer = IntPtr.Zero;
        static IntPtr             onPPointer = IntPtr.Zero;
        static IntPtr             onQPointer = IntPtr.Zero;
        static IntPtr             onRPointer = IntPtr.Zero;
        static IntPtr             onSPointer = IntPtr.Zero;
        static IntPtr             onTPointer = IntPtr.Zero;
        static IntPtr             onUPointer = IntPtr.Zero;
        static IntPtr             onVPointer = IntPtr.Zero;
        static IntPtr             onWPointer = IntPtr.Zero;
        static IntPtr             onXPointer = IntPtr.Zero;
        static IntPtr             onYPointer = IntPtr.Zero;
        static IntPtr             onZPointer = IntPtr.Zero;
        static IntPtr             onCuuPointer = IntPtr.Zero;
        static IntPtr             onCudPointer = IntPtr.Zero;
        static IntPtr             onCurPointer = IntPtr.Zero;
        static IntPtr             onCulPointer = IntPtr.Zero;
        static IntPtr             onPgupPointer = IntPtr.Zero;
        static IntPtr             onPgdnPointer = IntPtr.Zero;
        static IntPtr             onHomePointer = IntPtr.Zero;
        static IntPtr             onEndPointer = IntPtr.Zero;
        static IntPtr             onInsPointer = IntPtr.Zero;
        static IntPtr             onDelPointer = IntPtr.Zero;
        static IntPtr             onCarPointer = IntPtr.Zero;
        static IntPtr             onCalPointer = IntPtr.Zero;
        static IntPtr             onSlashPointer = IntPtr.Zero;
        static IntPtr             onEqualsPointer = IntPtr.Zero;
        static IntPtr             onPeriodPointer = IntPtr.Zero;
        static IntPtr             onCommaPointer = IntPtr.Zero;
        static IntPtr             onBracklPointer = IntPtr.Zero;
        static IntPtr             onBrackrPointer = IntPtr.Zero;
        static IntPtr             onSemicPointer = IntPtr.Zero;
        static IntPtr             onBkslPointer = IntPtr.Zero;
        static IntPtr             onAposPointer = IntPtr.Zero;
        static IntPtr             onMinuscPointer = IntPtr.Zero;
        static IntPtr             onGravePointer = IntPtr.Zero;
        static IntPtr             onCapsPointer = IntPtr.Zero;
        static IntPtr             onScrlkPointer = IntPtr.Zero;
        static IntPtr             onPlusPointer = IntPtr.Zero;
        static IntPtr             onSzPointer = IntPtr.Zero;
        static IntPtr             onAePointer = IntPtr.Zero;
        static IntPtr             onUePointer = IntPtr.Zero;
        static IntPtr             onOePointer = IntPtr.Zero;
        static IntPtr             on1Pointer = IntPtr.Zero;
        static IntPtr             on2Pointer = IntPtr.Zero;
        static IntPtr             on3Pointer = IntPtr.Zero;
        static IntPtr             on4Pointer = IntPtr.Zero;
        static IntPtr             on5Pointer = IntPtr.Zero;
        static IntPtr             on6Pointer = IntPtr.Zero;
        static IntPtr             on7Pointer = IntPtr.Zero;
        static IntPtr             on8Pointer = IntPtr.Zero;
        static IntPtr             on9Pointer = IntPtr.Zero;
        static IntPtr             on0Pointer = IntPtr.Zero;
        static IntPtr             onPausePointer = IntPtr.Zero;
        static IntPtr             onMouseLeftPointer = IntPtr.Zero;
        static IntPtr             onMouseRightPointer = IntPtr.Zero;
        static IntPtr             onMouseMiddlePointer = IntPtr.Zero;
        static IntPtr             onJoy1Pointer = IntPtr.Zero;
        static IntPtr             onJoy2Pointer = IntPtr.Zero;
        static IntPtr             onJoy3Pointer = IntPtr.Zero;
        static IntPtr             onJoy4Pointer = IntPtr.Zero;
        static IntPtr             onJoy5Pointer = IntPtr.Zero;
        static IntPtr             onJoy6Pointer = IntPtr.Zero;
        static IntPtr             onJoy7Pointer = IntPtr.Zero;
        static IntPtr             onJoy8Pointer = IntPtr.Zero;
        static IntPtr             onJoy9Pointer = IntPtr.Zero;
        static IntPtr             onJoy10Pointer = IntPtr.Zero;
        static IntPtr             onJoy11Pointer = IntPtr.Zero;
        static IntPtr             onJoy12Pointer = IntPtr.Zero;
        static IntPtr             onJoy2_1Pointer = IntPtr.Zero;
        static IntPtr             onJoy2_2Pointer = IntPtr.Zero;
        static IntPtr             onJoy2_3Pointer = IntPtr.Zero;
        static IntPtr             onJoy2_4Pointer = IntPtr.Zero;
        static IntPtr             onJoy2_5Pointer = IntPtr.Zero;
        static IntPtr             onJoy2_6Pointer = IntPtr.Zero;
        static IntPtr             onJoy2_7Pointer = IntPtr.Zero;
        static IntPtr             onJoy2_8Pointer = IntPtr.Zero;
        static IntPtr             onJoy2_9Pointer = IntPtr.Zero;
        static IntPtr             onJoy2_10Pointer = IntPtr.Zero;
        static IntPtr             onJoy2_11Pointer = IntPtr.Zero;
        static IntPtr             onJoy2_12Pointer = IntPtr.Zero;
        /// <summary>
        /// onAnyKeyPointer is a slot separate from keyAnyPointer above. Its handler field is
        /// declared with EventVar, like the mouse and joystick handlers, and not with EventVoid
        /// like the handlers for individual keys.
        /// </summary>
        static IntPtr             onAnyKeyPointer = IntPtr.Zero;
        static IntPtr             onClickPointer = IntPtr.Zero;
        static IntPtr             onMouseStopPointer = IntPtr.Zero;
        static IntPtr             onClosePointer = IntPtr.Zero;
        static IntPtr             onLoadPointer = IntPtr.Zero;
        static IntPtr             onLevelPointer = IntPtr.Zero;
        static IntPtr             onServerPointer = IntPtr.Zero;
        static IntPtr             onClientPointer = IntPtr.Zero;
        static IntPtr             onD3dLostPointer = IntPtr.Zero;
        static IntPtr             onD3dResetPointer = IntPtr.Zero;
        /// <summary>
        /// The five render… fields lack the on prefix, yet they sit in this same run and have
        /// handler fields named renderSkyEventHandler and so on. Here their order is sky, world,
        /// entities, solid, layer. The handler block places layer second, so these stems do not
        /// line up by offset either.
        /// </summary>
        static IntPtr             renderSkyPointer = IntPtr.Zero;
        static IntPtr             renderWorldPointer = IntPtr.Zero;
        static IntPtr             renderEntitiesPointer = IntPtr.Zero;
        static IntPtr             renderSolidPointer = IntPtr.Zero;
        static IntPtr             renderLayerPointer = IntPtr.Zero;
        static IntPtr             onExitPointer = IntPtr.Zero;
        static IntPtr             onFramePointer = IntPtr.Zero;
        /// <summary>
        /// Unlike every other slot in this run, onMessagePointer pairs with a field of type
        /// Scheduler.EventOnMessageReference rather than a Scheduler.NativeEventHandler with a type
        /// argument. Its partner's name also ends in EventReference instead of EventHandler.
        /// </summary>
        static IntPtr             onMessagePointer = IntPtr.Zero;
        static IntPtr             onMaximizePointer = IntPtr.Zero;
        static IntPtr             onMinimizePointer = IntPtr.Zero;
        static IntPtr             onResizePointer = IntPtr.Zero;
        /// <summary>
        /// onLevelLoadPointer and onLevelPointer are separate slots whose names share a prefix.
        /// Their handlers also differ in type argument: EventVar for onLevelEventHandler and
        /// EventVoid for onLevelLoadEventHandler.
        /// </summary>
        static IntPtr             onLevelLoadPointer = IntPtr.Zero;
        static IntPtr             onEntRemovePointer = IntPtr.Zero;
        /// <summary>
        /// The handler fields start at null, the default for any reference-typed field, so reading
        /// one before it is assigned yields null. While a static field refers to a handler object,
        /// that object stays reachable for the garbage collector, because static fields are roots
        /// for as long as the type is loaded. This first run uses EventVoid for every keyboard stem
        /// through onPauseEventHandler.
        /// </summary>
        static Scheduler.NativeEventHandler<EventVoid> onBkspEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onEnterEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onEscEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onAltEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onCtrlEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onShiftlEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onShiftrEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onSpaceEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onTabEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onF1EventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onF2EventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onF3EventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onF4EventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onF5EventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onF6EventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onF7EventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onF8EventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onF9EventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onF10EventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onF11EventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onF12EventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onAEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onBEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onCEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onDEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onEEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onFEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onGEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onHEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onIEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onJEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onKEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onLEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onMEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onNEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onOEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onPEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onQEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onREventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onSEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onTEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onUEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onVEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onWEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onXEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onYEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onZEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onCuuEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onCudEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onCurEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onCulEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onPgupEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onPgdnEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onHomeEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onEndEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onInsEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onDelEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onCarEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onCalEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onSlashEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onEqualsEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onPeriodEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onCommaEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onBracklEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onBrackrEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onSemicEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onBkslEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onAposEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onMinuscEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onGraveEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onCapsEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onScrlkEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onPlusEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onSzEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onAeEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onUeEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onOeEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> on1EventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> on2EventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> on3EventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> on4EventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> on5EventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> on6EventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> on7EventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> on8EventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> on9EventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> on0EventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onPauseEventHandler = null;
        /// <summary>
        /// From here through onJoy2_12EventHandler and onAnyKeyEventHandler, the type argument is
        /// EventVar rather than EventVoid. The compiler checks each assignment against the declared
        /// field type. Moving a stem from one group to the other therefore means changing its
        /// declaration, not only the handler object assigned to it.
        /// </summary>
        static Scheduler.NativeEventHandler<EventVar> onMouseLeftEventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onMouseMiddleEventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onMouseRightEventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy1EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy2EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy3EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy4EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy5EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy6EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy7EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy8EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy9EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy10EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy11EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy12EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy2_1EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy2_2EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy2_3EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy2_4EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy2_5EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy2_6EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy2_7EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy2_8EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy2_9EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy2_10EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy2_11EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onJoy2_12EventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onAnyKeyEventHandler = null;
        /// <summary>
        /// Click, mouse stop, close and load return to EventVoid. This shows that the type argument
        /// is chosen per stem and does not follow position in the list; each field's type has to be
        /// checked on its own line.
        /// </summary>
        static Scheduler.NativeEventHandler<EventVoid> onClickEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onMouseStopEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onCloseEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onLoadEventHandler = null;
        static Scheduler.NativeEventHandler<EventVar> onLevelEventHandler = null;
        /// <summary>
        /// onServerEventHandler is the only field in this class declared with EventOnServer as its
        /// type argument.
        /// </summary>
        static Scheduler.NativeEventHandler<EventOnServer> onServerEventHandler = null;
        /// <summary>
        /// onClientEventHandler and onEntRemoveEventHandler are the only two fields declared with
        /// EventIntPtr, one here and one at the end of the handler block.
        /// </summary>
        static Scheduler.NativeEventHandler<EventIntPtr> onClientEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onD3dLostEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onD3dResetEventHandler = null;
        /// <summary>
        /// renderLayerEventHandler follows renderSkyEventHandler here, whereas renderLayerPointer
        /// comes last among the render address fields. Each render handler still carries EventVoid.
        /// </summary>
        static Scheduler.NativeEventHandler<EventVoid> renderSkyEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> renderLayerEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> renderWorldEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> renderEntitiesEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> renderSolidEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onExitEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onFrameEventHandler = null;
        /// <summary>
        /// This is the one handler slot not declared as Scheduler.NativeEventHandler. Its type and
        /// its EventReference suffix differ from the other 137, so a search by type or by the
        /// EventHandler suffix will not find it.
        /// </summary>
        static Scheduler.EventOnMessageReference onMessageEventReference = null;
        static Scheduler.NativeEventHandler<EventVoid> onMaximizeEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onMinimizeEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onResizeEventHandler = null;
        static Scheduler.NativeEventHandler<EventVoid> onLevelLoadEventHandler = null;
        static Scheduler.NativeEventHandler<EventIntPtr> onEntRemoveEventHandler = null;
        /// <summary>
        /// The IntPtr fields from cameraPointer to the end of the class follow the handler block.
        /// Unlike the on… fields, none of them has a handler partner with a matching name. Their
        /// place after the handlers changes nothing at runtime, since every initializer here is a
        /// constant.
        /// </summary>
        static IntPtr             cameraPointer = IntPtr.Zero;
        static IntPtr             lightViewPointer = IntPtr.Zero;
        static IntPtr             renderViewPointer = IntPtr.Zero;
        static IntPtr             watchedPointer = IntPtr.Zero;
        static IntPtr             mePointer = IntPtr.Zero;
        static IntPtr             youPointer = IntPtr.Zero;
        static IntPtr             skyCubeLevelPointer = IntPtr.Zero;
        static IntPtr             skyDomeLevelPointer = IntPtr.Zero;
        static IntPtr             mouseEntPointer = IntPtr.Zero;
        static IntPtr             mouseMapPointer = IntPtr.Zero;
        static IntPtr             renderMap1Pointer = IntPtr.Zero;
        static IntPtr             renderMap2Pointer = IntPtr.Zero;
        static IntPtr             renderMap3Pointer = IntPtr.Zero;
        static IntPtr             renderMap4Pointer = IntPtr.Zero;
        static IntPtr             renderMeshPointer = IntPtr.Zero;
        /// <summary>
        /// mtlPointer and the ten mtl… fields after it, from mtlFlatPointer to mtlUnlitPointer,
        /// make eleven separate slots. Each is assigned and read independently, and none is derived
        /// from mtlPointer by these declarations.
        /// </summary>
        static IntPtr             mtlPointer = IntPtr.Zero;
        static IntPtr             mtlFlatPointer = IntPtr.Zero;
        static IntPtr             mtlShadedPointer = IntPtr.Zero;
        static IntPtr             mtlModelPointer = IntPtr.Zero;
        static IntPtr             mtlTerrainPointer = IntPtr.Zero;
        static IntPtr             mtlSpritePointer = IntPtr.Zero;
        static IntPtr             mtlParticlePointer = IntPtr.Zero;
        static IntPtr             mtlMetalPointer = IntPtr.Zero;
        static IntPtr             mtlSkyPointer = IntPtr.Zero;
        static IntPtr             mtlShadowPointer = IntPtr.Zero;
        static IntPtr             mtlUnlitPointer = IntPtr.Zero;
        /// <summary>
        /// Names such as debugStrPointer, appNamePointer and workDirPointer end in Str, Name or
        /// Dir, but each is declared as IntPtr like every other slot. The declaration says nothing
        /// about length, encoding or termination of anything at that address; that is left to
        /// whatever reads it.
        /// </summary>
        static IntPtr             debugStrPointer = IntPtr.Zero;
        static IntPtr             watchStrPointer = IntPtr.Zero;
        static IntPtr             appNamePointer = IntPtr.Zero;
        static IntPtr             levelNamePointer = IntPtr.Zero;
        static IntPtr             playerNamePointer = IntPtr.Zero;
        static IntPtr             sessionNamePointer = IntPtr.Zero;
        static IntPtr             serverNamePointer = IntPtr.Zero;
        static IntPtr             serverIpPointer = IntPtr.Zero;
        static IntPtr             workDirPointer = IntPtr.Zero;
        static IntPtr             saveDirPointer = IntPtr.Zero;
        static IntPtr             exeDirPointer = IntPtr.Zero;
        /// <summary>
        /// playerPointer is a slot distinct from playerNamePointer above and from
        /// playerNameReference below. The three differ only in their stem or suffix.
        /// </summary>
        static IntPtr             playerPointer = IntPtr.Zero;
        static IntPtr             userNamePointer = IntPtr.Zero;
        static IntPtr             passableEntPointer = IntPtr.Zero;
        static IntPtr             pathNamePointer = IntPtr.Zero;
        static IntPtr             commandStrPointer = IntPtr.Zero;
        static IntPtr             levelEntPointer = IntPtr.Zero;
        static IntPtr             mousePanelPointer = IntPtr.Zero;
        static IntPtr             renderD3dMaterialPointer = IntPtr.Zero;
        static IntPtr             renderD3dXEffectPointer = IntPtr.Zero;
        static IntPtr             renderMaterialPointer = IntPtr.Zero;
        static IntPtr             renderTargetPointer = IntPtr.Zero;
        static IntPtr             renderStencilPointer = IntPtr.Zero;
        static IntPtr             renderZBufferPointer = IntPtr.Zero;
        static IntPtr             videoOverlayPointer = IntPtr.Zero;
        static IntPtr             renderLightmapPointer = IntPtr.Zero;
        static IntPtr             hitPointer = IntPtr.Zero;
        /// <summary>
        /// playerNameReference, saveDirReference and userNameReference share stems with
        /// playerNamePointer, saveDirPointer and userNamePointer but are separate IntPtr fields.
        /// Assigning one of a pair leaves the other unchanged, and they are the only IntPtr fields
        /// here whose names end in Reference.
        /// </summary>
        static IntPtr             playerNameReference = IntPtr.Zero;
        static IntPtr             saveDirReference = IntPtr.Zero;
        static IntPtr             userNameReference = IntPtr.Zero;
        /// <summary>
        /// matTexturePointer through matProjInvPointer are eight individually named slots.
        /// matEffectPointer here is a different field from the numbered matEffect1Pointer through
        /// matEffect8Pointer at the end of the class.
        /// </summary>
        static IntPtr             matTexturePointer = IntPtr.Zero;
        static IntPtr             matEffectPointer = IntPtr.Zero;
        static IntPtr             matViewPointer = IntPtr.Zero;
        static IntPtr             matViewInvPointer = IntPtr.Zero;
        static IntPtr             matProjPointer = IntPtr.Zero;
        static IntPtr             matWorldPointer = IntPtr.Zero;
        static IntPtr             matViewProjPointer = IntPtr.Zero;
        static IntPtr             matProjInvPointer = IntPtr.Zero;
        /// <summary>
        /// The fields from pdiPointer through pdsbsPointer keep their short stems as written. Each
        /// is a single IntPtr that starts at zero. pdsbPointer and pdsbsPointer are distinct fields
        /// even though their names differ by one letter, and the same holds for pdiPointer and
        /// pdiMousePointer.
        /// </summary>
        static IntPtr             pdiPointer = IntPtr.Zero;
        static IntPtr             pdiMousePointer = IntPtr.Zero;
        static IntPtr             pdikbdPointer = IntPtr.Zero;
        static IntPtr             pdijoyPointer = IntPtr.Zero;
        static IntPtr             pBodyPointer = IntPtr.Zero;
        static IntPtr             pVertexDeclPointer = IntPtr.Zero;
        static IntPtr             pdsPointer = IntPtr.Zero;
        static IntPtr             pdsbPointer = IntPtr.Zero;
        static IntPtr             pd3dPointer = IntPtr.Zero;
        static IntPtr             pd3dDevPointer = IntPtr.Zero;
        /// <summary>
        /// hWndPointer, hWndTargetPointer and hWndParentPointer are three independent slots. None
        /// is derived from another in these declarations, so setting one leaves the others at
        /// whatever they held.
        /// </summary>
        static IntPtr             hWndPointer = IntPtr.Zero;
        static IntPtr             pd3dcapsPointer = IntPtr.Zero;
        static IntPtr             hInstancePointer = IntPtr.Zero;
        static IntPtr             hWndTargetPointer = IntPtr.Zero;
        static IntPtr             pRectTargetPointer = IntPtr.Zero;
        static IntPtr             pPathsPointer = IntPtr.Zero;
        static IntPtr             pVarsPointer = IntPtr.Zero;
        static IntPtr             hWndParentPointer = IntPtr.Zero;
        static IntPtr             pdsbsPointer = IntPtr.Zero;
        /// <summary>
        /// The class ends with eight numbered slots rather than an array, the same pattern as the
        /// fog color and tex flag fields. Any loop over them has to list the names explicitly, and
        /// a ninth would need its own declaration.
        /// </summary>
        static IntPtr             matEffect1Pointer = IntPtr.Zero;
        static IntPtr             matEffect2Pointer = IntPtr.Zero;
        static IntPtr             matEffect3Pointer = IntPtr.Zero;
        static IntPtr             matEffect4Pointer = IntPtr.Zero;
        static IntPtr             matEffect5Pointer = IntPtr.Zero;
        static IntPtr             matEffect6Pointer = IntPtr.Zero;
        static IntPtr             matEffect7Pointer = IntPtr.Zero;
        static IntPtr             matEffect8Pointer = IntPtr.Zero;
    }
}
