/*
 * Setting keyed by Id whose list of recent inspection strings is get-only: the list can be changed
 * in place but not replaced.
 */
using SoldeNia.Standard.Interfaces;
using SymeBex.Attributes;
using System.Collections.Generic;
using System.Reflection;

namespace DravaFen.Features.Inspector;

[Obfuscation(Exclude = true)]
public class RecentInspectionService : ISetting
{
    [PrimaryKey]
    public int Id { get; set; }
    public List<string> RecentInspections { get; }
}
