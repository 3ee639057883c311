-- LanraVex Gallery schema (SQLite).
-- Titles and descriptions are in the default language; LocalizedText holds other languages.
-- ViewRoles: empty for everyone, else role names separated by ';'.

CREATE TABLE Categories (
    CategoryID INTEGER PRIMARY KEY,
    PortalID INTEGER NOT NULL,
    Title TEXT NOT NULL DEFAULT '',
    Description TEXT NOT NULL DEFAULT '',
    DisplayOrder INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE Galleries (
    GalleryID INTEGER PRIMARY KEY,
    PortalID INTEGER NOT NULL,
    CategoryID INTEGER NOT NULL REFERENCES Categories(CategoryID),
    Title TEXT NOT NULL DEFAULT '',
    Description TEXT NOT NULL DEFAULT '',
    DisplayOrder INTEGER NOT NULL DEFAULT 0,
    DateCreated TEXT NOT NULL DEFAULT CURRENT_TIMESTAMP,
    ViewRoles TEXT NOT NULL DEFAULT ''
);

-- The column order is read by position: GalleryID [4], VimeoThumb [8], FileUrl [9], Source [11], ThumbFile [13].
CREATE TABLE Media (
    MediaID INTEGER PRIMARY KEY,
    Title TEXT NOT NULL DEFAULT '',
    Description TEXT NOT NULL DEFAULT '',
    PortalID INTEGER NOT NULL,
    GalleryID INTEGER NOT NULL REFERENCES Galleries(GalleryID),
    MediaType TEXT NOT NULL DEFAULT 'Img',   -- Img, Vid (embed code), movflv (own video file)
    Kind TEXT NOT NULL DEFAULT 'p',          -- p photo, y video, s YouTube, v SoundCloud
    ItemUrl TEXT NOT NULL DEFAULT '',        -- page the media links to
    VimeoThumb TEXT NOT NULL DEFAULT '',     -- preview image of a linked video
    FileUrl TEXT NOT NULL DEFAULT '',        -- the media itself: image, video file or player URL
    ImageDownload TEXT NOT NULL DEFAULT '',  -- high resolution file to download
    Source TEXT NOT NULL DEFAULT '',         -- '', YOUTUBE, VIMEO, SOUNDCLOUD
    EmbedCode TEXT NOT NULL DEFAULT '',
    ThumbFile TEXT NOT NULL DEFAULT '',      -- thumbnail file name
    DisplayOrder INTEGER NOT NULL DEFAULT 0,
    DateCreated TEXT NOT NULL DEFAULT CURRENT_TIMESTAMP,
    ViewRoles TEXT NOT NULL DEFAULT ''
);

-- ObjectType: C category, G gallery, M media.
CREATE TABLE LocalizedText (
    ObjectType TEXT NOT NULL,
    ObjectID INTEGER NOT NULL,
    Locale TEXT NOT NULL,
    Title TEXT NOT NULL DEFAULT '',
    Description TEXT NOT NULL DEFAULT '',
    PRIMARY KEY (ObjectType, ObjectID, Locale)
);

CREATE TABLE UploadRoles (
    PortalID INTEGER NOT NULL,
    ModuleID INTEGER NOT NULL,
    RoleName TEXT NOT NULL
);

CREATE TABLE ApproveRoles (
    ModuleID INTEGER NOT NULL,
    RoleName TEXT NOT NULL
);

-- The gallery id is read as the fifth column.
CREATE TABLE BlogLinks (
    BlogLinkID INTEGER PRIMARY KEY,
    PortalID INTEGER NOT NULL,
    ModuleID INTEGER NOT NULL,
    QueryValue TEXT NOT NULL,
    GalleryID INTEGER NOT NULL REFERENCES Galleries(GalleryID)
);

CREATE TABLE UserRoles (
    UserID INTEGER NOT NULL,
    Username TEXT NOT NULL,
    RoleName TEXT NOT NULL
);

CREATE TABLE GalleryPortalSettings (
    PortalID INTEGER PRIMARY KEY,
    DisableSharingButtons INTEGER NOT NULL DEFAULT 0
);
