// Namespaces that the source names only in its using lines.
// (No RaldeVik.Stock: inside RaldeVik.Orders it would hide the type Stock.)
namespace RaldeVik.FollowUp { }
namespace RaldeVik.Helper { }
namespace RaldeVik.Shared { }
namespace RaldeVik.Qclient { }
namespace RaldeVik.Classes { }
namespace RaldeVik.Invoices { }
namespace RaldeVik.Paving { }
namespace RaldeVik.POP { }
namespace RaldeVik.Deliveries { }
namespace RaldeVik.Tooltips { }
namespace RaldeVik.Maps { }
namespace RaldeVik.Confirmations { }
namespace RaldeVik.Print { }
namespace RaldeVik.Email { }
