// Stand-ins for Unity namespaces that the scripts import.
namespace UnityEngine.EventSystems { }
namespace UnityEngine.Networking { }
