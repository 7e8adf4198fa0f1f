/*
 * Chooses between adding-or-updating and deleting an HTTP server API configuration.
 */
namespace JalvoVan
{
    public enum HttpServerApiConfigurationAction { AddOrUpdate, Delete }
}
