/*
 * Runs the request's handler itself inside a fresh Autofac child scope, and never calls next. The
 * handler interface is built from the request's runtime type, its Handle method is invoked by
 * reflection, and for a generic task the Result is read back. Reflection lookups are cached in
 * static dictionaries on the non-generic base, which every closed form of the behavior shares.
 */
using System.Collections.Concurrent;
using System.Reflection;
using Autofac;
using MediatR;

namespace Misazo.MeldeVan.Application.Common.Behavior;

public class LifetimeScopeBehaviorBase
{
    protected static readonly ConcurrentDictionary<Type, MethodInfo> Handlers = new();
    protected static readonly ConcurrentDictionary<Type, PropertyInfo> ResultProperties = new();
}

public class LifetimeScopeBehavior<TRequest, TResponse> : LifetimeScopeBehaviorBase, IPipelineBehavior<TRequest, TResponse>
    where TRequest : IBaseRequest
{
    private readonly ILifetimeScope _container;

    public LifetimeScopeBehavior(ILifetimeScope container)
    {
        _container = container;
    }
    
    public async Task<TResponse> Handle(TRequest request, RequestHandlerDelegate<TResponse> next, CancellationToken cancellationToken)
    {
        var scope = _container.BeginLifetimeScope();
        // The await using spans the rest of the method, so the scope and whatever was resolved
        // from it are disposed only after the handler's task has finished.
        await using var scopeDisposable = scope.ConfigureAwait(false);

        // Example: a class Q implementing IRequest<int>, with TResponse int, resolves
        // IRequestHandler<Q,int>. A Q implementing plain IRequest resolves IRequestHandler<Q>.
        var interfaceType = request is IRequest ? typeof(IRequestHandler<>).MakeGenericType(request.GetType()) : typeof(IRequestHandler<,>).MakeGenericType(request.GetType(), typeof(TResponse));
        
        var handler = scope.Resolve(interfaceType);
        
        if (!Handlers.TryGetValue(interfaceType, out var methodInfo))
        {
            methodInfo = interfaceType.GetMethod("Handle");
            Handlers.TryAdd(interfaceType, methodInfo);                    
        }

        var result = (Task)methodInfo.Invoke(handler, new object[] { request, cancellationToken });
        await result.ConfigureAwait(false);

        if (methodInfo.ReturnType.IsGenericType)
        {
            if (!ResultProperties.TryGetValue(methodInfo.ReturnType, out var propertyInfo))
            {
                propertyInfo = methodInfo.ReturnType.GetProperty("Result");
                ResultProperties.TryAdd(methodInfo.ReturnType, propertyInfo);                    
            }
            
            return (TResponse)propertyInfo.GetValue(result);
        }

        // Reached when Handle returns a non-generic Task, which has no Result to read.
        return default;
    }
}
