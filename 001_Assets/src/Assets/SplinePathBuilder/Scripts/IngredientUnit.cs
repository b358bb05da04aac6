/// <summary>
/// Unit for an Ingredient
/// </summary>
public enum IngredientUnit
{
	/// <summary>
	/// spoon
	/// </summary>
	Spoon,

	/// <summary>
	/// cup
	/// </summary>
	Cup,

	/// <summary>
	/// bowl
	/// </summary>
	Bowl,

	/// <summary>
	/// piece
	/// </summary>
	Piece
}
