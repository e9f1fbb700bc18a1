/// <summary>
/// Equipment slot codes for fashion items; the values are not contiguous.
/// </summary>
public enum fashion_pos
{
    main_weapon = 1,
    body = 21,
    head_ornament = 22,
    face_ornament = 23,
    face = 24,
    ornament = 25,
    hair = 26,
}
