// Namespaces that the source names only in its using lines.
namespace RaldeVik.FollowUp { }
namespace RaldeVik.Helper { }
namespace RaldeVik.Shared { }
