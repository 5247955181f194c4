/*
 * Names the gamepad's directions, action buttons and cursor, plus a no-key value.
 */
namespace GamePad
{
    public enum keys
    {
        Up,
        Left,
        Right,
        Down,

        A,
        B,
        X,
        Y,
        Cursor,
        /// <summary>
        /// At -1, None stays outside the 0 to 8 range of the other keys.
        /// </summary>
        None = -1
    }
}
