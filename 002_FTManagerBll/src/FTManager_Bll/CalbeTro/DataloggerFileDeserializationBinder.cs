using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace FTManager_Bll.CalbeTro
{
    public class DataloggerFileDeserializationBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {

            // backward compatibility support
            if (assemblyName != null && assemblyName.StartsWith("FTManager_Bll"))
                assemblyName = Assembly.GetExecutingAssembly().FullName;

            // Type names of generic types embed their arguments' assembly names, so the fixed
            // identity is swapped inside typeName as well.
            typeName = typeName.Replace("FTManager_Bll, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", Assembly.GetExecutingAssembly().FullName);

            // Refactoring for release 5 
            typeName = typeName.Replace("FTManager_Bll.FTAdjust.CAN.CanFlagsType+CanOperationModeEnum", "FTManager_Bll.FTAdjust.CAN.CanSettings+CanOperationModeEnum");

            // Type.GetType returns null rather than throwing when the name can't be resolved.
            var typeToDeserialize = Type.GetType($"{typeName}, {assemblyName}");
            return typeToDeserialize;
        }

        public override void BindToName(Type serializedType, out string assemblyName, out string typeName)
        {
            assemblyName = serializedType.Assembly.FullName;
            // Any assembly whose name starts with FTManager is written under the one fixed
            // identity, so stored names don't depend on the running version.
            if (assemblyName.StartsWith("FTManager"))
                assemblyName = "FTManager_Bll, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";

            typeName = serializedType.FullName;
            // Mirrors the replacement in BindToType for assembly names embedded in generic type
            // names.
            typeName = typeName.Replace(Assembly.GetExecutingAssembly().FullName, "FTManager_Bll, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null");
        }
    }
}
