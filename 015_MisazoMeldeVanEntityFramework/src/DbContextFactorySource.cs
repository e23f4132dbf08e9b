/*
 * Produces a delegate that constructs TContext from DbContextOptions<TContext>, compiled when each
 * source instance is created. If TContext has exactly one public instance constructor with
 * parameters, and that constructor takes a single typed or untyped options argument, an expression
 * tree calling it directly is compiled. Otherwise the delegate ignores the options and uses
 * Activator, which needs a public parameterless constructor.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.EntityFramework;

public class DbContextFactorySource<TContext> : IDbContextFactorySource<TContext>
    where TContext : DbContext
{
    public virtual Func<DbContextOptions<TContext>, TContext> Factory { get; } = CreateActivator();

    private static Func<DbContextOptions<TContext>, TContext> CreateActivator()
    {
        // Parameterless constructors are filtered out, so a context declaring both a default
        // constructor and one options constructor still yields exactly one candidate.
        var constructors = typeof(TContext).GetTypeInfo().DeclaredConstructors
            .Where(
                c => c is { IsStatic: false, IsPublic: true } && c.GetParameters().Length != 0)
            .ToArray();

        if (constructors.Length == 1)
        {
            var parameters = constructors[0].GetParameters();
            if (parameters.Length == 1)
            {
                var optionsParameter = parameters[0].ParameterType == typeof(DbContextOptions<TContext>);
                if (optionsParameter || parameters[0].ParameterType == typeof(DbContextOptions))
                {
                    var parameter = Expression.Parameter(typeof(DbContextOptions<TContext>), "options");
                    // For a constructor such as MyContext(DbContextOptions o), the typed parameter
                    // is wrapped in Convert so the new-expression matches the declared base type.
                    Expression argument = optionsParameter
                        ? parameter
                        : Expression.Convert(parameter, typeof(DbContextOptions));
                    var newExpression = Expression.New(constructors[0], argument);
                    return Expression.Lambda<Func<DbContextOptions<TContext>, TContext>>(newExpression, parameter)
                        .Compile();
                }
            }
        }

        // Reached when there are zero or several candidates, or when the single one has another
        // signature; the options passed in are discarded.
        return _ => (TContext)Activator.CreateInstance(typeof(TContext));
    }
}
