using System.Collections.Generic;

namespace AMDTreat.Models
{
    /// <summary>
    /// Project data the main window shares with its modules, keyed by names ending in
    /// "_SharedData".
    /// </summary>
    public class SharedData
    {
        public int ModuleId { get; set; }

        public Dictionary<string, object> Data { get; } = new Dictionary<string, object>();
    }
}
