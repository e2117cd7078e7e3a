// Fifteen domain files import this namespace; no type of it is used yet.
namespace Sysato.Module.Sys.Dtos
{
}
