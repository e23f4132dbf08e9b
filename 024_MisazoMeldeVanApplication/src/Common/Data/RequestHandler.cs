namespace Misazo.MeldeVan.Application.Common.Data;

/// <summary>
/// Handler of a <see cref="Request"/>.
/// </summary>
public interface RequestHandler<in TRequest> : IRequestHandler<TRequest>
    where TRequest : IRequest;

/// <summary>
/// Handler of a <see cref="RequestOfType{TResponse}"/>.
/// </summary>
public interface RequestHandler<in TRequest, TResponse> : IRequestHandler<TRequest, TResponse>
    where TRequest : IRequest<TResponse>;
