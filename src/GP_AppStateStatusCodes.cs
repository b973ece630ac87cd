/// <summary>
/// STATUS_OK is 0 and the default. The other codes fall in separate blocks: general errors from 1
/// to 7, interruption and timeout at 14 and 15, and write and key errors from 2000 to 2003. The
/// values are not contiguous, so do not use them as indexes. An unlisted code cast to this type
/// matches no member.
/// </summary>
public enum GP_AppStateStatusCodes  
{
    /**
     * Success return code.
     */
    STATUS_OK = 0,
    
    /**
     * Returned when an internal error occurs within the AppState service.
     */
    STATUS_INTERNAL_ERROR = 1,
    
    /**
     * Returned when the user could not be authenticated.
     */
    STATUS_CLIENT_RECONNECT_REQUIRED = 2,
    
    /**
     * Returned when data from the server is loaded from the cache, but is out of date because the cache has expired and
     * a refresh attempt to the server failed. When this exception is returned, the cached data is returned in addition.
     * Since cached data isn't guaranteed to be current, if data integrity is important the data in the response can be
     * rejected and the error treated identical to {@link #STATUS_NETWORK_ERROR_NO_DATA}.
     */
    STATUS_NETWORK_ERROR_STALE_DATA = 3,
    
    /**
     * Returned when an attempt is made to load data without the network available and the cache has expired.
     */
    STATUS_NETWORK_ERROR_NO_DATA = 4,
    
    /**
     * Returned when the network operation was deferred until the network connection is restored.
     * Any mutations will be applied when network connectivity is restored.
     */
    STATUS_NETWORK_ERROR_OPERATION_DEFERRED = 5,
    
    /**
     * Returned when the network operation failed.
     * Any mutations will be applied when network connectivity is restored.
     */
    STATUS_NETWORK_ERROR_OPERATION_FAILED = 6,
    
    /**
     * Returned when the application makes an invalid request to the AppState service.
     */
    STATUS_DEVELOPER_ERROR = 7,
    
    /**
     * Returned when the results returned in a pending result cannot be communicated due to the app
     * being destroyed or the release of the internal data owner.
     */
    STATUS_INTERRUPTED = 14,
    
    /**
     * Returned when the requested operation timed out waiting for a result.
     */
    STATUS_TIMEOUT = 15,
    
    /**
     * Returned when a write cannot be applied due to conflicting data on the server.
     */
    STATUS_WRITE_OUT_OF_DATE_VERSION = 2000,
    
    /**
     * Returned when the value exceeds the per-key limit, or the sum of the sizes of all of the values would exceed the
     * overall data size limit.
     */
    STATUS_WRITE_SIZE_EXCEEDED = 2001,
    
    /**
     * Returned when there is an attempt to write to a key which doesn't have an associated value (ie. has not been
     * written at least once before)
     */
    STATUS_STATE_KEY_NOT_FOUND = 2002,
    
    /**
     * Returned when there is an attempt to update a key more than once in a
     * single {@link PendingResult}.
     */
    STATUS_STATE_KEY_LIMIT_EXCEEDED = 2003
}
