/// <summary>
/// Names the two image file formats a value can choose between.
/// </summary>
public enum IMGFormat
{
	Tga,
	Jpg
}
