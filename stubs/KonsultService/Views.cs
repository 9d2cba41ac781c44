// PLACEHOLDER: the web service's views vProjectData and vProjectSurveyData, computed from the stored records
using Newtonsoft.Json.Linq;

namespace KonsultService
{
    public static class Views
    {
        public static JArray Compute(string type, Service store, int projectId)
        {
            return new JArray();
        }
    }
}
