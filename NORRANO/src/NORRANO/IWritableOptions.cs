using Microsoft.Extensions.Options;
using System;

namespace NORRANO
{
    /// <summary>
    /// Interface for configuration classes.
    /// </summary>
    /// <typeparam name="T">class with options</typeparam>
    public interface IWritableOptions<out T> : Microsoft.Extensions.Options.IOptions<T> where T : class, new()
    {
        /// <summary>
        /// Applies the given changes to the options instance of type T; T must be a class with a
        /// parameterless constructor.
        /// </summary>
        void Update(Action<T> applyChanges);
    }
}
