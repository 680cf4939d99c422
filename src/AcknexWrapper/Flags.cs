/*
 * Integer constants for flag fields, event codes and option masks, kept as plain ints so callers
 * join flags with bitwise OR and test them with AND. Most groups are single powers of two, but the
 * numbering starts again for each group, so the same value appears under different names and a
 * constant only means something inside its own group. A few groups are sequential codes or
 * multi-bit selectors rather than single bits; these are noted where they appear.
 */
using System;

namespace AcknexWrapper
{
	/// <summary>
	/// Holds only const fields, so their values are compiled into calling code as literals, and
	/// changing one needs the callers rebuilt.
	/// </summary>
	public class Flags
	{
		/// <summary>
		/// ON is 1 and OFF is 0, so comparing against them tells the two states apart.
		/// </summary>
		public const int ON = 1;
		public const int OFF = 0;

		/// <summary>
		/// FLAG1 to FLAG8 use bits 0 to 7 (1 to 128), so all eight together make 255.
		/// </summary>
		public const int FLAG1 = 1;
		public const int FLAG2 = 2;
		public const int FLAG3 = 4;
		public const int FLAG4 = 8;
		public const int FLAG5 = 16;
		public const int FLAG6 = 32;
		public const int FLAG7 = 64;
		public const int FLAG8 = 128;

		/** omit in rendering
		 * @see example2.c */
		public const int INVISIBLE = 256;
		/** test only against level
		 * @see example2.c */
		public const int PASSABLE = 512;

		/** on/off translucent
		 * @see example4.c */
		public const int TRANSLUCENT = 1024;
		/** always in front of world */
		public const int OVERLAY = 4096;
		/// <summary>
		/// SPOTLIGHT is bit 13. The series skips 2048 after TRANSLUCENT and 32768 after ZNEAR.
		/// </summary>
		public const int SPOTLIGHT = 8192;
		/** near polygons in front */
		public const int ZNEAR = 16384;
		/** don't apply global filters */
		public const int NOFILTER = 65536;
		/** unlit (glow)
		 * @see example4.c  */
		public const int UNLIT = 131072;
		public const int SHADOW = 262144;
		/**in/excludes lightmaps + dynlights*/
		public const int LIGHT = 524288;
		/**ignores [wld_]fogcolor + fogstart/end*/
		public const int NOFOG = 1048576;
		/**boosts material brightness*/
		public const int BRIGHT = 2097152;
		/** coplanar/overlay texture */
		public const int DECAL = 4194304;
		/// <summary>
		/// METAL has the same value as DECAL, 4194304 (bit 22), so a bit test cannot tell which of
		/// the two names was used.
		/// </summary>
		public const int METAL = 4194304;
		/** casts shadow */
		public const int CAST = 8388608;
		/** polygon export, shot or trace
		 * @see example13.c */
		public const int POLYGON = 67108864;
		/// <summary>
		/// The NOSEND_ group starts again at 1 and covers bits 0 to 15, so it overlaps FLAG1 to
		/// FLAG8 and the render bits above. SEND_NOW then jumps to bit 20.
		/// </summary>
		public const int NOSEND_TYPE = 1;
		public const int NOSEND_SCALE = 2;
		public const int NOSEND_ORIGIN = 4;
		public const int NOSEND_ANGLES = 8;
		public const int NOSEND_FRAME = 16;
		public const int NOSEND_SKIN = 32;
		public const int NOSEND_FLAGS = 64;
		public const int NOSEND_AMBIENT = 128;
		public const int NOSEND_ALPHA = 256;
		public const int NOSEND_LIGHT = 512;
		public const int NOSEND_COLOR = 1024;
		public const int NOSEND_UV = 2048;
		public const int NOSEND_SOUND = 4096;
		public const int NOSEND_ATTACH = 8192;
		public const int NOSEND_Z = 16384;
		public const int NOSEND = 32768;
		public const int SEND_NOW = 1048576;
		/// <summary>
		/// Another group starts here. SHOW is 16384, the same value as ZNEAR and NOSEND_Z.
		/// </summary>
		public const int UNTOUCHABLE = 1;
		public const int SHOW = 16384;
		/** sky model
		 * @see b2c_variables, sample_sky.c */
		public const int SKY = 131072;
		/** sky dome model
		 * @see example12.c */
		public const int DOME = 262144;
		/// <summary>
		/// SCENE, CUBE and CYLINDER continue the series after SKY (bit 17) and DOME (bit 18) as
		/// bits 19, 20 and 21.
		/// </summary>
		public const int SCENE = 524288;
		public const int CUBE = 1048576;
		public const int CYLINDER = 2097152;
		/// <summary>
		/// FAT and NARROW are separate bits (1 and 2), so both can be set at once.
		/// </summary>
		public const int FAT = 1;
		public const int NARROW = 2;
		public const int PASS_TRANSP = 128;
		public const int PASS_BOTH = 256;
		/// <summary>
		/// LOD0, LOD1, CLIP0 and CLIP1 take bits 16 to 19 in order.
		/// </summary>
		public const int LOD0 = 65536;
		public const int LOD1 = 131072;
		public const int CLIP0 = 262144;
		public const int CLIP1 = 524288;
		public const int CLIPPED = 2097152;
		public const int ANIMATE = 16777216;
		public const int LOCAL = 33554432;
		public const int STREAK = 256;
		public const int BEAM = 512;
		public const int MOVE = 2048;
		/// <summary>
		/// EVENT_ values are sequential codes, not bits: 1 to 13, 14 to 20, then 32 to 34, 36 and
		/// 37. Compare them with ==, because 3 (EVENT_STUCK) is also EVENT_BLOCK | EVENT_ENTITY in
		/// bit terms.
		/// </summary>
		public const int EVENT_BLOCK = 1;
		public const int EVENT_ENTITY = 2;
		public const int EVENT_STUCK = 3;
		public const int EVENT_PUSH = 4;
		public const int EVENT_IMPACT = 5;
		public const int EVENT_FRICTION = 6;
		public const int EVENT_DETECT = 7;
		public const int EVENT_SCAN = 8;
		public const int EVENT_SHOOT = 9;
		public const int EVENT_TRIGGER = 10;
		public const int EVENT_SONAR = 11;
		public const int EVENT_FRAME = 12;
		public const int EVENT_RECEIVE = 13;
		/// <summary>
		/// EVENT_DISCONNECT is 20 even though it comes before codes 14 to 19, so the order in the
		/// source does not follow numeric order.
		/// </summary>
		public const int EVENT_DISCONNECT = 20;
		public const int EVENT_CLICKUP = 14;
		public const int EVENT_BUTTONUP = 15;
		public const int EVENT_TOUCH = 16;
		public const int EVENT_RELEASE = 17;
		public const int EVENT_CLICK = 18;
		public const int EVENT_RIGHTCLICK = 19;
		public const int EVENT_JOIN = 32;
		public const int EVENT_LEAVE = 33;
		public const int EVENT_STRING = 34;
		public const int EVENT_DATA = 36;
		public const int EVENT_VAR = 37;
		/** set for dynamic collisions
		 * @see example2.c */
		public const int DYNAMIC = 1;
		/// <summary>
		/// Each ENABLE_ bit is 1 shifted left by the matching EVENT_ code. For example, EVENT_BLOCK
		/// 1 gives 2, EVENT_RECEIVE 13 gives 8192 and EVENT_DISCONNECT 20 gives 1048576. DYNAMIC
		/// holds bit 0 just above.
		/// </summary>
		public const int ENABLE_BLOCK = 2;
		public const int ENABLE_ENTITY = 4;
		public const int ENABLE_STUCK = 8;
		public const int ENABLE_PUSH = 16;
		public const int ENABLE_IMPACT = 32;
		public const int ENABLE_FRICTION = 64;
		public const int ENABLE_DETECT = 128;
		public const int ENABLE_SCAN = 256;
		public const int ENABLE_SHOOT = 512;
		public const int ENABLE_TRIGGER = 1024;
		public const int ENABLE_SONAR = 2048;
		public const int ENABLE_FRAME = 4096;
		public const int ENABLE_RECEIVE = 8192;
		public const int ENABLE_DISCONNECT = 1048576;
		public const int ENABLE_BUTTONUP = 32768;
		public const int ENABLE_TOUCH = 65536;
		public const int ENABLE_RELEASE = 131072;
		public const int ENABLE_CLICK = 262144;
		public const int ENABLE_RIGHTCLICK = 524288;
		/// <summary>
		/// IGNORE_, ACTIVATE_, USE_ and related names form one bit series from 1 up to 2097152 (bit
		/// 21), with bit 20 left unused.
		/// </summary>
		public const int IGNORE_ME = 1;
		public const int IGNORE_YOU = 2;
		public const int IGNORE_PASSABLE = 4;
		public const int IGNORE_PASSENTS = 8;
		public const int IGNORE_MODELS = 16;
		public const int IGNORE_SPRITES = 32;
		public const int IGNORE_CONTENT = 64;
		public const int IGNORE_MAPS = 128;
		public const int IGNORE_WORLD = 256;
		public const int IGNORE_PUSH = 512;
		public const int ACTIVATE_SHOOT = 1024;
		public const int ACTIVATE_SONAR = 2048;
		public const int ACTIVATE_TRIGGER = 4096;
		public const int USE_BOX = 8192;
		public const int GET_HITVERTEX = 16384;
		/// <summary>
		/// ACTIVATE_PUSH has the same value as GET_HITVERTEX, 16384.
		/// </summary>
		public const int ACTIVATE_PUSH = 16384;
		public const int USE_AXIS = 32768;
		public const int USE_AXISR = 65536;
		/// <summary>
		/// SCAN_TEXTURE has the same value as USE_AXISR, 65536.
		/// </summary>
		public const int SCAN_TEXTURE = 65536;
		public const int USE_AABB = 131072;
		public const int GLIDE = 262144;
		public const int USE_POLYGON = 524288;
		public const int IGNORE_FLAG2 = 2097152;
		/// <summary>
		/// SCAN_ENTS, PATHS, NODES, POS and LIGHTS are values built from bits 14 to 16 (49152 =
		/// 32768 + 16384, 81920 = 65536 + 16384). They pick one kind by value and cannot be ORed:
		/// PATHS | POS gives 98304, which matches none of them. SCAN_ENTS means those bits are
		/// clear.
		/// </summary>
		public const int SCAN_ENTS = 0;
		public const int SCAN_PATHS = 32768;
		public const int SCAN_NODES = 49152;
		public const int SCAN_POS = 65536;
		public const int SCAN_LIGHTS = 81920;
		/// <summary>
		/// SCAN_LIMIT (bit 18) and SCAN_FLAG2 (bit 20) are single bits outside that selector.
		/// </summary>
		public const int SCAN_LIMIT = 262144;
		public const int SCAN_FLAG2 = 1048576;
		/// <summary>
		/// SV_ entries are single bits from 1 upward, with bits 11, 16, 18 and 19 left without a
		/// name.
		/// </summary>
		public const int SV_VARS = 1;
		public const int SV_INFO = 2;
		public const int SV_STRINGS = 4;
		public const int SV_POINTERS = 8;
		public const int SV_BMAPS = 16;
		public const int SV_FUNCTIONS = 32;
		public const int SV_KEYS = 64;
		public const int SV_LEVEL = 128;
		public const int SV_SKY = 256;
		public const int SV_VIEWS = 512;
		public const int SV_PANELS = 1024;
		public const int SV_SYS = 4096;
		public const int SV_MATERIAL = 8192;
		public const int SV_PATH = 16384;
		public const int SV_STRUCT = 32768;
		public const int SV_PHYSICS = 131072;
		/// <summary>
		/// SV_ALL is 1048575, that is 2^20 − 1, which covers bits 0 to 19. It includes every SV_
		/// flag above as well as the bits that have no name.
		/// </summary>
		public const int SV_ALL = 1048575;
		/** ignore alpha channel of texture
		 * @see example4.c */
		public const int PASS_SOLID = 2048;
		public const int TANGENT = 65536;
		public const int ENABLE_RENDER = 131072;
		public const int ENABLE_VIEW = 262144;
		public const int ENABLE_TREE = 524288;
		public const int OVERRIDE = 4194304;
		public const int AUTORELOAD = 16777216;
		/// <summary>
		/// The BMPF_ flags take bits 8 to 10.
		/// </summary>
		public const int BMPF_ARGB = 256;
		public const int BMPF_SAVE = 512;
		public const int BMPF_MIPMAPS = 1024;
		/// <summary>
		/// STRF_SAVE and STRF_CONST are bits 0 and 2; bit 1 has no name here.
		/// </summary>
		public const int STRF_SAVE = 1;
		public const int STRF_CONST = 4;
		/// <summary>
		/// REVERSE through FILTER are single bits between 32 and 1048576, with gaps, so any of them
		/// can be combined.
		/// </summary>
		public const int REVERSE = 32;
		public const int WWRAP = 64;
		public const int ARIGHT = 128;
		public const int CENTER_X = 256;
		public const int CENTER_Y = 512;
		public const int CONDENSED = 8192;
		public const int VISIBLE = 16384;
		public const int OUTLINE = 32768;
		public const int FILTER = 1048576;
		/// <summary>
		/// The PROCESS_ flags take bits 3 to 5.
		/// </summary>
		public const int PROCESS_TARGET = 8;
		public const int PROCESS_SCREEN = 16;
		public const int PROCESS_STENCIL = 32;
		public const int NOCAST = 64;
		public const int ISOMETRIC = 128;
		public const int PORTALCLIP = 256;
		/** render on a sub-panel */
		public const int CHILD = 2048;
		/** don't use shader */
		public const int NOSHADER = 4096;
		/** don't use LOD/mipmapping */
		public const int NOLOD = 8192;
		public const int AUDIBLE = 32768;
		public const int WIREFRAME = 65536;
		public const int NOCULL = 524288;
		public const int NOFLAG1 = 2097152;
		/** don't project shadow on entity */
		public const int NOSHADOW = 4194304;
		public const int NOSKY = 8388608;
		public const int NOPARTICLE = 16777216;
		/// <summary>
		/// CULL_CW, NOENT and NOWORLD are bits 27 to 29. These are the highest values in the class,
		/// and all stay below 2^31, so every constant is a positive int.
		/// </summary>
		public const int CULL_CW = 134217728;
		public const int NOENT = 268435456;
		public const int NOWORLD = 536870912;
		/// <summary>
		/// CONNECT_SERVER and CONNECT_CLIENT are separate bits, so both can be set.
		/// </summary>
		public const int CONNECT_SERVER = 1;
		public const int CONNECT_CLIENT = 2;
		/// <summary>
		/// The SEND_ flags are bits 0 to 4.
		/// </summary>
		public const int SEND_VEC = 1;
		public const int SEND_ALL = 2;
		public const int SEND_RATE = 4;
		public const int SEND_UNRELIABLE = 8;
		public const int SEND_STRING = 16;
		/** looped animation
		 * @see example1.c */
		public const int ANM_CYCLE = 1;
		/// <summary>
		/// ANM_ADD and ANM_SKIP are bits 1 and 2, which sit next to ANM_CYCLE's bit 0.
		/// </summary>
		public const int ANM_ADD = 2;
		public const int ANM_SKIP = 4;
		/// <summary>
		/// RUN_ values are the codes 1 to 5, not bits. RUN_ENT (3) equals RUN_SCRIPT | RUN_LEVEL,
		/// so compare them with ==.
		/// </summary>
		public const int RUN_SCRIPT = 1;
		public const int RUN_LEVEL = 2;
		public const int RUN_ENT = 3;
		public const int RUN_SKY = 4;
		/** map or texture mixer */
		public const int RUN_MEDIA = 5;
	}
}
