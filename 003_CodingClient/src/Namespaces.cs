// Namespaces that files of the client import (CodeCommand, ChangeOpenAnswerCommand and CommandBase:
// CodingClient.Navigation; the modality commands: CodingClient.ChangeProposal; GridCodingView:
// CodingClient.BackOffice) and that hold no type in this version: declared here, empty, so that
// their using directives resolve.
namespace CodingClient.Navigation
{
}

namespace CodingClient.ChangeProposal
{
}

namespace CodingClient.BackOffice
{
}
