namespace Misazo.MeldeVan.Application.Common.Data;

/// <summary>
/// Base of a request without a result.
/// </summary>
public abstract record Request : IRequest;

/// <summary>
/// Base of a request with a result of type <typeparamref name="TResponse"/>.
/// </summary>
public abstract record RequestOfType<TResponse> : IRequest<TResponse>;
