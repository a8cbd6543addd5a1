using System.Collections.Generic;

namespace Database {
    /// <summary>
    /// Dummy Interface that allows to pass a List&lt;AudioMixingGroupDef.DuckingInfo&gt; hidden in a 
    /// DatabaseRecord
    /// </summary>
    public interface IDuckingInfoListCarrier {
        /// <summary>
        /// Only a getter is exposed, but the returned List itself can still be modified.
        /// </summary>
        List<AudioMixingGroupDef.DuckingInfo> DuckingInfos { get; }
    }
}
