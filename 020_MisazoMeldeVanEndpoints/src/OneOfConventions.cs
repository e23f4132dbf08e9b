/*
 * Two result wrappers let an endpoint declare one response type that holds either a success result
 * (Created<TValue> or Ok<TValue>) or a FastEndpoints ProblemDetails. Each derives from OneOfBase,
 * so it carries exactly one of the two cases, and implements IResult so the framework can execute
 * it. ExecuteAsync matches on the held case and delegates to that result's own ExecuteAsync, so
 * the status code and body come from the inner result. Implicit operators let a handler return
 * TypedResults.Created/Ok or a new ProblemDetails directly. Explicit operators unwrap a case
 * through AsT0 or AsT1.
 */
using OneOf;

namespace Misazo.MeldeVan.Endpoints;

#pragma warning disable CS0436

/// <summary>
/// Represents a result that is either a Created response or a problem details response.
/// </summary>
public class CreatedError<TValue>(OneOf<Microsoft.AspNetCore.Http.HttpResults.Created<TValue>, FastEndpoints.ProblemDetails> _) : OneOfBase<Microsoft.AspNetCore.Http.HttpResults.Created<TValue>, FastEndpoints.ProblemDetails>(_), Microsoft.AspNetCore.Http.IResult
{
    /// <summary>
    /// Sends the result it holds, so the endpoint answers with it rather than with the wrapper.
    /// </summary>
    public Task ExecuteAsync(Microsoft.AspNetCore.Http.HttpContext httpContext) => Match(created => created.ExecuteAsync(httpContext), problem => problem.ExecuteAsync(httpContext));

    #region Implicit Conversions and Operator
        /// <summary>
        /// Implicitly converts an object of type `Microsoft.AspNetCore.Http.HttpResults.Created<TValue>` to `CreatedError<TValue>`.
        /// </summary>
        public static implicit operator CreatedError<TValue>(Microsoft.AspNetCore.Http.HttpResults.Created<TValue> _) => new CreatedError<TValue>(_);
        /// <summary>
        /// Converts a `CreatedError<TValue>` to `Microsoft.AspNetCore.Http.HttpResults.Created<TValue>`.
        /// </summary>
        public static explicit operator Microsoft.AspNetCore.Http.HttpResults.Created<TValue>(CreatedError<TValue> _) => _.AsT0;
        /// <summary>
        /// Implicitly converts an object of type FastEndpoints.ProblemDetails to an instance of CreatedError<TValue>.
        /// </summary>
        public static implicit operator CreatedError<TValue>(FastEndpoints.ProblemDetails _) => new CreatedError<TValue>(_);
        /// <summary>
        /// Converts an instance of the CreatedError class to FastEndpoints.ProblemDetails.
        /// </summary>
        public static explicit operator FastEndpoints.ProblemDetails(CreatedError<TValue> _) => _.AsT1;
    #endregion
}

/// <summary>
/// Represents a result that is either an Ok response or a problem details response.
/// </summary>
public class OkError<TValue>(OneOf<Microsoft.AspNetCore.Http.HttpResults.Ok<TValue>, FastEndpoints.ProblemDetails> _) : OneOfBase<Microsoft.AspNetCore.Http.HttpResults.Ok<TValue>, FastEndpoints.ProblemDetails>(_), Microsoft.AspNetCore.Http.IResult
{
    /// <summary>
    /// Sends the result it holds, so the endpoint answers with it rather than with the wrapper.
    /// </summary>
    public Task ExecuteAsync(Microsoft.AspNetCore.Http.HttpContext httpContext) => Match(ok => ok.ExecuteAsync(httpContext), problem => problem.ExecuteAsync(httpContext));

    #region Implicit Conversions and Operator
        /// <summary>
        /// Lets a handler return TypedResults.Ok(...) where OkError&lt;TValue&gt; is expected, as
        /// the get and update endpoints do; the Ok value becomes the first case of the union.
        /// </summary>
        public static implicit operator OkError<TValue>(Microsoft.AspNetCore.Http.HttpResults.Ok<TValue> _) => new OkError<TValue>(_);
        /// <summary>
        /// Unwraps the success case through AsT0, which the OneOf library throws on when the
        /// instance holds ProblemDetails instead, so check IsT0 or use Match when the case is not
        /// known.
        /// </summary>
        public static explicit operator Microsoft.AspNetCore.Http.HttpResults.Ok<TValue>(OkError<TValue> _) => _.AsT0;
        /// <summary>
        /// Implicitly converts an object of type FastEndpoints.ProblemDetails to an instance of OkError<TValue>.
        /// </summary>
        public static implicit operator OkError<TValue>(FastEndpoints.ProblemDetails _) => new OkError<TValue>(_);
        /// <summary>
        /// Converts an instance of the OkError class to FastEndpoints.ProblemDetails.
        /// </summary>
        public static explicit operator FastEndpoints.ProblemDetails(OkError<TValue> _) => _.AsT1;
    #endregion
}
