/*
 * Generates, for each interface marked with the DelegatingContractImplementation attribute, a
 * class that implements the interface by forwarding every public ordinary method to a delegate
 * field. Initialize finds the marked interfaces and passes all of them, together with the
 * compilation, to GenerateCode. GenerateCode resolves each interface's symbol, collects its own
 * and inherited methods through GetMethodDeclaration, and makes field names unique. It then writes
 * the fields, a constructor with one optional delegate per method, and the forwarding members.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Text;
using System.Threading;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.Text;

namespace Misazo.MeldeVan.Generator;

[Generator]
public class DelegatingContractGenerator : IIncrementalGenerator
{
    public void Initialize(IncrementalGeneratorInitializationContext context)
    {
        // Attribute names match with or without the Attribute suffix, and a qualified name is
        // compared by its rightmost identifier only.
        var provider = context.SyntaxProvider
            .CreateSyntaxProvider(
                (node, _) =>
                    node is AttributeSyntax attrSyntax
                    && ExtractName(attrSyntax.Name) is
                        "DelegatingContractImplementation" or "DelegatingContractImplementationAttribute",
                (ctx, _) => ctx.Node.GetParent<InterfaceDeclarationSyntax>()
            )
            .Collect()
            .Combine(context.CompilationProvider);

        // Collect and Combine deliver every matched interface, plus the compilation, to one output
        // callback.
        context.RegisterSourceOutput(provider, (spc, tuple) => GenerateCode(spc, tuple.Left, tuple.Right));
    }

    private class MethodDeclaration
    {
        public string DelegateType { get; set; }
        public string FieldName { get; set; }
        public string MethodName { get; set; }
        public string ReturnType { get; set; }
        public string ParametersWithTypes { get; set; }
        public string Parameters { get; set; }
    }

    private static string ExtractName(NameSyntax name) =>
        name switch
        {
            SimpleNameSyntax sn => sn.Identifier.Text,
            QualifiedNameSyntax qn => qn.Right.Identifier.Text,
            _ => null,
        };

    private static void GenerateCode(SourceProductionContext context, ImmutableArray<InterfaceDeclarationSyntax> syntaxArr, Compilation compilation)
    {
        var build = new StringBuilder();

        // Distinct drops repeats of the same interface declaration so its source is added once.
        foreach (var syntax in syntaxArr.Distinct())
        {
            context.CancellationToken.ThrowIfCancellationRequested();

            build.Clear();

            build.AppendLine("using System;");

            foreach (var usingDirective in syntax.GetParent<CompilationUnitSyntax>().Usings)
            {
                // Skips System because it is already written above, and skips directives that have
                // no Name.
                if (usingDirective.Name is not null && usingDirective.Name.ToString() != "System")
                {
                    build.Append(usingDirective.ToFullString());
                }
            }

            string ns = syntax.GetParent<BaseNamespaceDeclarationSyntax>().Name.ToString();
            string interfaceName = syntax.Identifier.ValueText;
            // Drops the first character of the interface name, so IOrderStore yields OrderStore.
            string className = interfaceName.Substring(1);

            build.AppendLine();
            build.AppendLine($"namespace {ns};");
            build.AppendLine();

            build.AppendLine($"public class {className} : {interfaceName}");
            build.AppendLine($"{{");

            // DefaultImplementation declares no members, so every call through _impl reaches the
            // interface's own default implementations.
            build.AppendLine($"    private class DefaultImplementation : {interfaceName} {{ }}");
            build.AppendLine($"    private readonly {interfaceName} _impl = new DefaultImplementation();");
            build.AppendLine();

            // When no named type symbol is found, nothing is emitted for this interface.
            var symbol = compilation.GetSemanticModel(syntax.SyntaxTree, ignoreAccessibility: false).GetDeclaredSymbol(syntax) as INamedTypeSymbol;
            if (symbol is not null)
            {
                var interfaces = new List<INamedTypeSymbol>() { symbol };
                // AllInterfaces adds the inherited interfaces, so their methods are forwarded too.
                interfaces.AddRange(symbol.AllInterfaces);

                var methods = interfaces
                    .SelectMany(c => c.GetMembers().OfType<IMethodSymbol>()
                        .Where(m => m is not null && m.DeclaredAccessibility == Accessibility.Public && m.MethodKind == MethodKind.Ordinary))
                    .Select(GetMethodDeclaration)
                    .ToList();

                // Overloads and inherited methods sharing a name get a numeric suffix on later
                // occurrences so field and constructor parameter names stay unique.
                var usedFieldNames = new HashSet<string>();
                foreach (var method in methods)
                {
                    string baseFieldName = method.FieldName;
                    // Add returns false on a name already taken, so the suffix is raised until it
                    // is free: Save, Save, Save become save, save2, save3.
                    for (int i = 2; !usedFieldNames.Add(method.FieldName); i++)
                    {
                        method.FieldName = baseFieldName + i;
                    }
                }

                foreach (var method in methods)
                {
                    build.AppendLine($"    private readonly {method.DelegateType} _{method.FieldName};");
                }
                build.AppendLine();

                build.AppendLine($"    public {className}(");
                // Each parameter defaults to null and goes on its own line, so a caller may
                // override only some methods.
                build.AppendLine($"        {string.Join(", \r\n        ", methods.Select(c => $"{c.DelegateType} {c.FieldName} = null"))})");
                build.AppendLine($"    {{");
                foreach (var method in methods)
                {
                    // A null argument falls back to the matching method group on _impl.
                    build.AppendLine($"        _{method.FieldName} = {method.FieldName} ?? _impl.{method.MethodName};");
                }
                build.AppendLine($"    }}");
                build.AppendLine();

                foreach (var method in methods)
                {
                    // Each member calls its stored delegate with the arguments in their declared
                    // order.
                    build.AppendLine($"    public {method.ReturnType} {method.MethodName}({method.ParametersWithTypes}) => _{method.FieldName}({method.Parameters});");
                }
                build.AppendLine($"}}");

                // The class name also serves as the hint name for the generated file.
                context.AddSource($"{className}.g.cs", SourceText.From(build.ToString(), Encoding.UTF8));
            }
        }
    }

    private static MethodDeclaration GetMethodDeclaration(IMethodSymbol methodSymbol)
    {
        // Parameter types come first so a return type, when added, becomes the last type argument
        // that Func expects.
        var typeParameters = methodSymbol.Parameters.Select(c => c.Type.ToDisplayString()).ToList();
        string actionType = "Action";
        if (methodSymbol.ReturnType.SpecialType != SpecialType.System_Void)
        {
            actionType = "Func";
            typeParameters.Add(methodSymbol.ReturnType.ToDisplayString());
        }
        // Without parameters or a return value the bare Action is used: void Run() gives Action,
        // while int Add(int a, int b) gives Func<int, int, int>.
        if (typeParameters.Any())
        {
            actionType += "<" + string.Join(", ", typeParameters) + ">";
        }

        return new()
        {
            DelegateType = actionType,
            MethodName = methodSymbol.Name,
            FieldName = char.ToLower(methodSymbol.Name[0]) + methodSymbol.Name.Substring(1),
            ReturnType = methodSymbol.ReturnType.ToDisplayString(),
            Parameters = string.Join(", ", methodSymbol.Parameters.Select(c => c.Name)),
            ParametersWithTypes = string.Join(", ", methodSymbol.Parameters.Select(c => c.Type.ToDisplayString() + " " + c.Name))
        };
    }
}
