// Stand-in for the base class of the Prime31 Facebook plugin's data objects.
namespace Prime31
{
	public class FacebookBaseDTO
	{
	}
}
