/// <summary>
/// The tracks a run can be on. Records and stored keys use the member names, for example
/// "distanceRecord_forest".
/// </summary>
public enum LEVEL_TYPE
{
	gymkhana,
	forest,
	city,
	ice,
	tutorial
}
