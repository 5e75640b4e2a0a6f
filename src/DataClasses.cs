/// <summary>
/// Compares ref1 with ref2 using the chosen operator, so kleiner means ref1 &lt; ref2; an unlisted
/// operation gives false.
/// </summary>
public class DataClasses
{
	public static bool DoVergleich(Vergleich operation, float ref1, float ref2)
	{
		bool result;
		switch (operation)
		{
		case Vergleich.kleiner:
			result = (ref1 < ref2);
			break;
		case Vergleich.kleinerGleich:
			result = (ref1 <= ref2);
			break;
		case Vergleich.gleich:
			result = (ref1 == ref2);
			break;
		case Vergleich.größer:
			result = (ref1 > ref2);
			break;
		case Vergleich.größerGleich:
			result = (ref1 >= ref2);
			break;
		default:
			result = false;
			break;
		}
		return result;
	}
}
