/// <summary>
/// Lists three named integer options: MouseXAndY as 0, MouseX as 1, MouseY as 2.
/// </summary>
[System.Serializable]
public enum RotationAxes : int
{
	MouseXAndY      = 0,
	MouseX          = 1,
	MouseY          = 2,
}
