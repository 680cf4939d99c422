
namespace AcknexWrapper {
	public static partial class EngVar {

		// Set status to "on" with one flag
		private const int ON_AS_FLAG = 1 << 10;
	}
}
