// Stand-in for the outside validation runtime assembly: the library only holds this type.
namespace VALRELIO.Runtime.Validation
{
    public class ValidationResult
    {
    }
}
