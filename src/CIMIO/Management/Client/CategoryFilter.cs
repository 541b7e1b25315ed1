namespace BelneLia.CIMIO.Management.Client
{
    /// <summary>
    /// The filter dialog of the diagnostics "Category" entries: the application filter form set to
    /// the Category type.
    /// </summary>
    public class CategoryFilter : ApplicationFilter
    {
        public CategoryFilter()
        {
            Type = FilterType.Category;
        }
    }
}
