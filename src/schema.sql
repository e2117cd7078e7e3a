-- The tables the module's queries read, with the column names its entity mappings give (MariaDB).
CREATE OR REPLACE TABLE `sys_area` (
    `id` bigint NOT NULL AUTO_INCREMENT PRIMARY KEY,
    `name` text NOT NULL DEFAULT '',
    `code` text NOT NULL DEFAULT '',
    `status` int NOT NULL DEFAULT 0,
    `city_id` bigint NOT NULL DEFAULT 0,
    `usage` text NOT NULL DEFAULT '',
    `created_at` datetime(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6)
);

CREATE OR REPLACE TABLE `sys_city` (
    `id` bigint NOT NULL AUTO_INCREMENT PRIMARY KEY,
    `code` text NOT NULL DEFAULT '',
    `pin_yin` text NOT NULL DEFAULT '',
    `name` text NOT NULL DEFAULT '',
    `status` int NOT NULL DEFAULT 0,
    `usage_scope` text NOT NULL DEFAULT '',
    `province_id` bigint NOT NULL DEFAULT 0,
    `created_at` datetime(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6)
);

CREATE OR REPLACE TABLE `sys_currency` (
    `id` bigint NOT NULL AUTO_INCREMENT PRIMARY KEY,
    `name` text NOT NULL DEFAULT '',
    `code` text NOT NULL DEFAULT '',
    `status` int NOT NULL DEFAULT 0,
    `sort_index` int NOT NULL DEFAULT 0,
    `created_at` datetime(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6)
);

CREATE OR REPLACE TABLE `sys_dict` (
    `id` bigint NOT NULL AUTO_INCREMENT PRIMARY KEY,
    `label` text NOT NULL DEFAULT '',
    `module` text NOT NULL DEFAULT '',
    `code` text NOT NULL DEFAULT '',
    `is_system` tinyint(1) NOT NULL DEFAULT 0,
    `is_user_changed` tinyint(1) NOT NULL DEFAULT 0,
    `created_at` datetime(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6)
);

CREATE OR REPLACE TABLE `sys_user` (
    `id` bigint NOT NULL AUTO_INCREMENT PRIMARY KEY,
    `name` text NOT NULL DEFAULT '',
    `nick_name` text NULL,
    `real_name` text NULL,
    `role_id` bigint NULL,
    `password` text NULL,
    `password_salt` text NULL,
    `avatar` text NULL,
    `phone` text NULL,
    `remark` text NULL,
    `city_id` text NULL,
    `status` int NOT NULL DEFAULT 0,
    `created_at` datetime(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6)
);

CREATE OR REPLACE TABLE `sys_user_message` (
    `id` bigint NOT NULL AUTO_INCREMENT PRIMARY KEY,
    `from_user_id` bigint NULL,
    `to_user_id` bigint NOT NULL DEFAULT 0,
    `msg_type` int NOT NULL DEFAULT 0,
    `content` text NULL,
    `title` text NULL,
    `is_read` tinyint(1) NOT NULL DEFAULT 0,
    `read_at` datetime(6) NULL,
    `created_at` datetime(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6)
);

CREATE OR REPLACE TABLE `SysDictItem` (
    `Id` bigint NOT NULL AUTO_INCREMENT PRIMARY KEY,
    `Value` text NOT NULL DEFAULT '',
    `Label` text NOT NULL DEFAULT '',
    `Image` text NOT NULL DEFAULT '',
    `DictId` bigint NOT NULL DEFAULT 0,
    `TagStyle` text NOT NULL DEFAULT '',
    `Status` int NOT NULL DEFAULT 0,
    `DictCode` text NOT NULL DEFAULT '',
    `Module` text NOT NULL DEFAULT '',
    `SortIndex` int NULL,
    `IsUserChanged` tinyint(1) NOT NULL DEFAULT 0,
    `CreatedAt` datetime(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6)
);

CREATE OR REPLACE TABLE `SysPermission` (
    `Id` bigint NOT NULL AUTO_INCREMENT PRIMARY KEY,
    `ParentId` bigint NULL,
    `Name` text NULL,
    `Module` text NULL,
    `Title` text NULL,
    `Remark` text NULL,
    `Type` int NOT NULL DEFAULT 0,
    `IsSystem` tinyint(1) NOT NULL DEFAULT 0,
    `IsHidden` tinyint(1) NOT NULL DEFAULT 0,
    `SortIndex` int NOT NULL DEFAULT 0,
    `Status` int NOT NULL DEFAULT 0,
    `CreatedAt` datetime(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6)
);

CREATE OR REPLACE TABLE `SysProvince` (
    `Id` bigint NOT NULL AUTO_INCREMENT PRIMARY KEY,
    `Code` text NULL,
    `Name` text NULL,
    `Status` int NOT NULL DEFAULT 0,
    `CreatedAt` datetime(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6)
);

CREATE OR REPLACE TABLE `SysRole` (
    `Id` bigint NOT NULL AUTO_INCREMENT PRIMARY KEY,
    `Name` text NULL,
    `Code` text NULL,
    `Permission` text NULL,
    `IsEnabled` tinyint(1) NOT NULL DEFAULT 0,
    `CreatedAt` datetime(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6)
);

CREATE OR REPLACE TABLE `SysSetting` (
    `Id` bigint NOT NULL AUTO_INCREMENT PRIMARY KEY,
    `Key` text NULL,
    `Value` text NULL,
    `Label` text NULL,
    `IsFront` tinyint(1) NOT NULL DEFAULT 0,
    `Description` text NULL,
    `CreatedAt` datetime(6) NOT NULL DEFAULT CURRENT_TIMESTAMP(6)
);

